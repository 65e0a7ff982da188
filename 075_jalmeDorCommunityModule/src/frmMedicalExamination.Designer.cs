namespace jalmeDor.CommunityModule
{
    partial class frmMedicalExamination
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicalExamination));
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpCheckDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.m_cboBacBloodA = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBacBloodB = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBacHigh = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBacWeight = new jalmeDor.Base.Control.ctlComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cboConsciousness = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNucrition = new jalmeDor.Base.Control.ctlComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboGrowth = new jalmeDor.Base.Control.ctlComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_pnlSkin = new System.Windows.Forms.Panel();
            this.m_cboSkinOther = new jalmeDor.Base.Control.ctlComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_pnlXanthochromia = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.m_rdbXanthochromia4 = new System.Windows.Forms.RadioButton();
            this.m_rdbXanthochromia3 = new System.Windows.Forms.RadioButton();
            this.m_rdbXanthochromia2 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.m_rdbXanthochromia = new System.Windows.Forms.RadioButton();
            this.m_rdbSkin1 = new System.Windows.Forms.RadioButton();
            this.m_pnlLymphaden = new System.Windows.Forms.Panel();
            this.m_cboLymphadenDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_rdbLymphaden2 = new System.Windows.Forms.RadioButton();
            this.m_rdbLymphaden1 = new System.Windows.Forms.RadioButton();
            this.m_pnlHead = new System.Windows.Forms.Panel();
            this.m_cboHeadDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.m_rdbHead2 = new System.Windows.Forms.RadioButton();
            this.m_rdbHead1 = new System.Windows.Forms.RadioButton();
            this.m_pnlFacialFeatures = new System.Windows.Forms.Panel();
            this.m_cboFacialFeaturesDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_rdbFacialFeatures2 = new System.Windows.Forms.RadioButton();
            this.m_rdbFacialFeatures1 = new System.Windows.Forms.RadioButton();
            this.m_pnlResistance = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.m_rdbResistance3 = new System.Windows.Forms.RadioButton();
            this.m_rdbResistance2 = new System.Windows.Forms.RadioButton();
            this.m_rdbResistance1 = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.m_pnlWindpipe = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.m_rdbWindpipe3 = new System.Windows.Forms.RadioButton();
            this.m_rdbWindpipe2 = new System.Windows.Forms.RadioButton();
            this.m_rdbWindpipe1 = new System.Windows.Forms.RadioButton();
            this.m_pnlPypothyroid = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.m_rdbPypothyroid2 = new System.Windows.Forms.RadioButton();
            this.m_rdbPypothyroid1 = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_cboPypothyroidDes = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboNeckOther = new jalmeDor.Base.Control.ctlComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.m_pnlChest = new System.Windows.Forms.Panel();
            this.m_cboChestDes = new jalmeDor.Base.Control.ctlComboBox();
            this.m_pnlNipple = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.m_rdbNipple2 = new System.Windows.Forms.RadioButton();
            this.m_rdbNipple1 = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_rdbChest2 = new System.Windows.Forms.RadioButton();
            this.m_rdbChest1 = new System.Windows.Forms.RadioButton();
            this.m_pnlBreathSound = new System.Windows.Forms.Panel();
            this.m_cboLungOther = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboBreathSoundDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_rdbBreathSound2 = new System.Windows.Forms.RadioButton();
            this.m_rdbBreathSound1 = new System.Windows.Forms.RadioButton();
            this.m_pnlRhythm = new System.Windows.Forms.Panel();
            this.m_cboSouffleDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_rdbRhythm3 = new System.Windows.Forms.RadioButton();
            this.m_pnlSouffle = new System.Windows.Forms.Panel();
            this.m_rdbSouffle2 = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.m_rdbSouffle1 = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.m_cboHeartRate = new jalmeDor.Base.Control.ctlComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.m_rdbRhythm2 = new System.Windows.Forms.RadioButton();
            this.m_rdbRhythm1 = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.m_cboHeartOther = new jalmeDor.Base.Control.ctlComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.m_pnlTenderness = new System.Windows.Forms.Panel();
            this.m_cboScar = new jalmeDor.Base.Control.ctlComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.m_rdbTenderness2 = new System.Windows.Forms.RadioButton();
            this.m_rdbTenderness1 = new System.Windows.Forms.RadioButton();
            this.m_pnlLiver = new System.Windows.Forms.Panel();
            this.m_rdbLiver2 = new System.Windows.Forms.RadioButton();
            this.m_rdbLiver1 = new System.Windows.Forms.RadioButton();
            this.m_cboLiverDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.m_rdbLiver3 = new System.Windows.Forms.RadioButton();
            this.m_pnlSpleen = new System.Windows.Forms.Panel();
            this.m_rdbSpleen2 = new System.Windows.Forms.RadioButton();
            this.m_rdbSpleen1 = new System.Windows.Forms.RadioButton();
            this.m_cboSpleenDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.m_rdbSpleen3 = new System.Windows.Forms.RadioButton();
            this.m_pnlEdema = new System.Windows.Forms.Panel();
            this.m_pnlScale = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.m_rdbScale4 = new System.Windows.Forms.RadioButton();
            this.m_rdbScale3 = new System.Windows.Forms.RadioButton();
            this.m_rdbScale2 = new System.Windows.Forms.RadioButton();
            this.label46 = new System.Windows.Forms.Label();
            this.m_rdbScale = new System.Windows.Forms.RadioButton();
            this.m_rdbEdema1 = new System.Windows.Forms.RadioButton();
            this.label48 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.m_cboSpineOther = new jalmeDor.Base.Control.ctlComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.m_pnlCamber = new System.Windows.Forms.Panel();
            this.m_cboCamberDes = new jalmeDor.Base.Control.ctlComboBox();
            this.m_rdbCamber2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCamber1 = new System.Windows.Forms.RadioButton();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.m_pnlFourLimbs = new System.Windows.Forms.Panel();
            this.m_cboFourLimbsDes = new jalmeDor.Base.Control.ctlComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.m_rdbFourLimbs2 = new System.Windows.Forms.RadioButton();
            this.m_rdbFourLimbs1 = new System.Windows.Forms.RadioButton();
            this.label60 = new System.Windows.Forms.Label();
            this.m_txtDocSign = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdReset = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.m_pnlSkin.SuspendLayout();
            this.m_pnlXanthochromia.SuspendLayout();
            this.m_pnlLymphaden.SuspendLayout();
            this.m_pnlHead.SuspendLayout();
            this.m_pnlFacialFeatures.SuspendLayout();
            this.m_pnlResistance.SuspendLayout();
            this.m_pnlWindpipe.SuspendLayout();
            this.m_pnlPypothyroid.SuspendLayout();
            this.panel9.SuspendLayout();
            this.m_pnlChest.SuspendLayout();
            this.m_pnlNipple.SuspendLayout();
            this.m_pnlBreathSound.SuspendLayout();
            this.m_pnlRhythm.SuspendLayout();
            this.m_pnlSouffle.SuspendLayout();
            this.panel14.SuspendLayout();
            this.m_pnlTenderness.SuspendLayout();
            this.m_pnlLiver.SuspendLayout();
            this.m_pnlSpleen.SuspendLayout();
            this.m_pnlEdema.SuspendLayout();
            this.m_pnlScale.SuspendLayout();
            this.panel20.SuspendLayout();
            this.m_pnlCamber.SuspendLayout();
            this.m_pnlFourLimbs.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(133, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "检查日期";
            // 
            // m_dtpCheckDate
            // 
            this.m_dtpCheckDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCheckDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCheckDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpCheckDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckDate.Location = new System.Drawing.Point(194, 10);
            this.m_dtpCheckDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCheckDate.Mask = "0000年90月90日";
            this.m_dtpCheckDate.Name = "m_dtpCheckDate";
            this.m_dtpCheckDate.Size = new System.Drawing.Size(120, 23);
            this.m_dtpCheckDate.TabIndex = 3;
            this.m_dtpCheckDate.ValidatingType = typeof(System.DateTime);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label52.Location = new System.Drawing.Point(598, 14);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(70, 14);
            this.label52.TabIndex = 8;
            this.label52.Text = "mmHg 身高";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label51.Location = new System.Drawing.Point(324, 14);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(49, 14);
            this.label51.TabIndex = 4;
            this.label51.Text = "收缩压";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label54.Location = new System.Drawing.Point(869, 14);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(21, 14);
            this.label54.TabIndex = 12;
            this.label54.Text = "Kg";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label53.Location = new System.Drawing.Point(741, 14);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(56, 14);
            this.label53.TabIndex = 10;
            this.label53.Text = "cm 体重";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label47.Location = new System.Drawing.Point(443, 14);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(84, 14);
            this.label47.TabIndex = 6;
            this.label47.Text = "mmHg 舒张压";
            // 
            // m_cboBacBloodA
            // 
            this.m_cboBacBloodA.AccessibleDescription = "";
            this.m_cboBacBloodA.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacBloodA.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacBloodA.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacBloodA.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodA.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacBloodA.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.Location = new System.Drawing.Point(370, 10);
            this.m_cboBacBloodA.m_BlnEnableItemEventMenu = true;
            this.m_cboBacBloodA.MaxLength = 3;
            this.m_cboBacBloodA.Name = "m_cboBacBloodA";
            this.m_cboBacBloodA.SelectedIndex = -1;
            this.m_cboBacBloodA.SelectedItem = null;
            this.m_cboBacBloodA.SelectionStart = 0;
            this.m_cboBacBloodA.Size = new System.Drawing.Size(75, 23);
            this.m_cboBacBloodA.TabIndex = 5;
            this.m_cboBacBloodA.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboBacBloodB
            // 
            this.m_cboBacBloodB.AccessibleDescription = "";
            this.m_cboBacBloodB.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacBloodB.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacBloodB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacBloodB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacBloodB.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodB.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacBloodB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacBloodB.Location = new System.Drawing.Point(525, 10);
            this.m_cboBacBloodB.m_BlnEnableItemEventMenu = true;
            this.m_cboBacBloodB.MaxLength = 3;
            this.m_cboBacBloodB.Name = "m_cboBacBloodB";
            this.m_cboBacBloodB.SelectedIndex = -1;
            this.m_cboBacBloodB.SelectedItem = null;
            this.m_cboBacBloodB.SelectionStart = 0;
            this.m_cboBacBloodB.Size = new System.Drawing.Size(75, 23);
            this.m_cboBacBloodB.TabIndex = 7;
            this.m_cboBacBloodB.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodB.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboBacHigh
            // 
            this.m_cboBacHigh.AccessibleDescription = "";
            this.m_cboBacHigh.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacHigh.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacHigh.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacHigh.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacHigh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacHigh.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacHigh.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacHigh.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacHigh.Location = new System.Drawing.Point(668, 10);
            this.m_cboBacHigh.m_BlnEnableItemEventMenu = true;
            this.m_cboBacHigh.MaxLength = 7;
            this.m_cboBacHigh.Name = "m_cboBacHigh";
            this.m_cboBacHigh.SelectedIndex = -1;
            this.m_cboBacHigh.SelectedItem = null;
            this.m_cboBacHigh.SelectionStart = 0;
            this.m_cboBacHigh.Size = new System.Drawing.Size(75, 23);
            this.m_cboBacHigh.TabIndex = 9;
            this.m_cboBacHigh.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacHigh.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboBacWeight
            // 
            this.m_cboBacWeight.AccessibleDescription = "";
            this.m_cboBacWeight.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacWeight.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacWeight.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacWeight.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacWeight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacWeight.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacWeight.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacWeight.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacWeight.Location = new System.Drawing.Point(795, 10);
            this.m_cboBacWeight.m_BlnEnableItemEventMenu = true;
            this.m_cboBacWeight.MaxLength = 7;
            this.m_cboBacWeight.Name = "m_cboBacWeight";
            this.m_cboBacWeight.SelectedIndex = -1;
            this.m_cboBacWeight.SelectedItem = null;
            this.m_cboBacWeight.SelectionStart = 0;
            this.m_cboBacWeight.Size = new System.Drawing.Size(75, 23);
            this.m_cboBacWeight.TabIndex = 11;
            this.m_cboBacWeight.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacWeight.TextForeColor = System.Drawing.Color.Black;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cboConsciousness);
            this.groupBox1.Controls.Add(this.m_cboNucrition);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_cboGrowth);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(867, 99);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一般情况";
            // 
            // m_cboConsciousness
            // 
            this.m_cboConsciousness.AccessibleDescription = "";
            this.m_cboConsciousness.BorderColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboConsciousness.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboConsciousness.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboConsciousness.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboConsciousness.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboConsciousness.ListBackColor = System.Drawing.Color.White;
            this.m_cboConsciousness.ListForeColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboConsciousness.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboConsciousness.Location = new System.Drawing.Point(50, 69);
            this.m_cboConsciousness.m_BlnEnableItemEventMenu = true;
            this.m_cboConsciousness.MaxLength = 100;
            this.m_cboConsciousness.Name = "m_cboConsciousness";
            this.m_cboConsciousness.SelectedIndex = -1;
            this.m_cboConsciousness.SelectedItem = null;
            this.m_cboConsciousness.SelectionStart = 0;
            this.m_cboConsciousness.Size = new System.Drawing.Size(808, 23);
            this.m_cboConsciousness.TabIndex = 5;
            this.m_cboConsciousness.TextBackColor = System.Drawing.Color.White;
            this.m_cboConsciousness.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboNucrition
            // 
            this.m_cboNucrition.AccessibleDescription = "";
            this.m_cboNucrition.BorderColor = System.Drawing.Color.Black;
            this.m_cboNucrition.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboNucrition.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNucrition.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNucrition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNucrition.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNucrition.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNucrition.ListBackColor = System.Drawing.Color.White;
            this.m_cboNucrition.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNucrition.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNucrition.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNucrition.Location = new System.Drawing.Point(50, 44);
            this.m_cboNucrition.m_BlnEnableItemEventMenu = true;
            this.m_cboNucrition.MaxLength = 100;
            this.m_cboNucrition.Name = "m_cboNucrition";
            this.m_cboNucrition.SelectedIndex = -1;
            this.m_cboNucrition.SelectedItem = null;
            this.m_cboNucrition.SelectionStart = 0;
            this.m_cboNucrition.Size = new System.Drawing.Size(808, 23);
            this.m_cboNucrition.TabIndex = 3;
            this.m_cboNucrition.TextBackColor = System.Drawing.Color.White;
            this.m_cboNucrition.TextForeColor = System.Drawing.Color.Black;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "神志";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "营养";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "发育";
            // 
            // m_cboGrowth
            // 
            this.m_cboGrowth.AccessibleDescription = "";
            this.m_cboGrowth.BorderColor = System.Drawing.Color.Black;
            this.m_cboGrowth.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboGrowth.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGrowth.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGrowth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGrowth.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGrowth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGrowth.ListBackColor = System.Drawing.Color.White;
            this.m_cboGrowth.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGrowth.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGrowth.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGrowth.Location = new System.Drawing.Point(50, 19);
            this.m_cboGrowth.m_BlnEnableItemEventMenu = true;
            this.m_cboGrowth.MaxLength = 100;
            this.m_cboGrowth.Name = "m_cboGrowth";
            this.m_cboGrowth.SelectedIndex = -1;
            this.m_cboGrowth.SelectedItem = null;
            this.m_cboGrowth.SelectionStart = 0;
            this.m_cboGrowth.Size = new System.Drawing.Size(808, 23);
            this.m_cboGrowth.TabIndex = 1;
            this.m_cboGrowth.TextBackColor = System.Drawing.Color.White;
            this.m_cboGrowth.TextForeColor = System.Drawing.Color.Black;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "皮肤：";
            // 
            // m_pnlSkin
            // 
            this.m_pnlSkin.Controls.Add(this.m_cboSkinOther);
            this.m_pnlSkin.Controls.Add(this.label9);
            this.m_pnlSkin.Controls.Add(this.label8);
            this.m_pnlSkin.Controls.Add(this.m_pnlXanthochromia);
            this.m_pnlSkin.Controls.Add(this.m_rdbXanthochromia);
            this.m_pnlSkin.Controls.Add(this.m_rdbSkin1);
            this.m_pnlSkin.Controls.Add(this.label5);
            this.m_pnlSkin.Location = new System.Drawing.Point(12, 141);
            this.m_pnlSkin.Name = "m_pnlSkin";
            this.m_pnlSkin.Size = new System.Drawing.Size(865, 32);
            this.m_pnlSkin.TabIndex = 14;
            // 
            // m_cboSkinOther
            // 
            this.m_cboSkinOther.AccessibleDescription = "";
            this.m_cboSkinOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSkinOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSkinOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSkinOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSkinOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSkinOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboSkinOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSkinOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSkinOther.Location = new System.Drawing.Point(435, 5);
            this.m_cboSkinOther.m_BlnEnableItemEventMenu = true;
            this.m_cboSkinOther.MaxLength = 300;
            this.m_cboSkinOther.Name = "m_cboSkinOther";
            this.m_cboSkinOther.SelectedIndex = -1;
            this.m_cboSkinOther.SelectedItem = null;
            this.m_cboSkinOther.SelectionStart = 0;
            this.m_cboSkinOther.Size = new System.Drawing.Size(421, 23);
            this.m_cboSkinOther.TabIndex = 5;
            this.m_cboSkinOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboSkinOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(854, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 27;
            this.label9.Text = ")";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(363, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "其它(描述:";
            // 
            // m_pnlXanthochromia
            // 
            this.m_pnlXanthochromia.Controls.Add(this.label7);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia4);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia3);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia2);
            this.m_pnlXanthochromia.Controls.Add(this.label6);
            this.m_pnlXanthochromia.Enabled = false;
            this.m_pnlXanthochromia.Location = new System.Drawing.Point(170, 1);
            this.m_pnlXanthochromia.Name = "m_pnlXanthochromia";
            this.m_pnlXanthochromia.Size = new System.Drawing.Size(184, 29);
            this.m_pnlXanthochromia.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(170, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = ")";
            // 
            // m_rdbXanthochromia4
            // 
            this.m_rdbXanthochromia4.AutoSize = true;
            this.m_rdbXanthochromia4.Location = new System.Drawing.Point(126, 6);
            this.m_rdbXanthochromia4.Name = "m_rdbXanthochromia4";
            this.m_rdbXanthochromia4.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia4.TabIndex = 2;
            this.m_rdbXanthochromia4.TabStop = true;
            this.m_rdbXanthochromia4.Text = "重度";
            this.m_rdbXanthochromia4.UseVisualStyleBackColor = true;
            // 
            // m_rdbXanthochromia3
            // 
            this.m_rdbXanthochromia3.AutoSize = true;
            this.m_rdbXanthochromia3.Location = new System.Drawing.Point(67, 6);
            this.m_rdbXanthochromia3.Name = "m_rdbXanthochromia3";
            this.m_rdbXanthochromia3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia3.TabIndex = 1;
            this.m_rdbXanthochromia3.TabStop = true;
            this.m_rdbXanthochromia3.Text = "中度";
            this.m_rdbXanthochromia3.UseVisualStyleBackColor = true;
            // 
            // m_rdbXanthochromia2
            // 
            this.m_rdbXanthochromia2.AutoSize = true;
            this.m_rdbXanthochromia2.Location = new System.Drawing.Point(8, 6);
            this.m_rdbXanthochromia2.Name = "m_rdbXanthochromia2";
            this.m_rdbXanthochromia2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia2.TabIndex = 0;
            this.m_rdbXanthochromia2.TabStop = true;
            this.m_rdbXanthochromia2.Text = "轻度";
            this.m_rdbXanthochromia2.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-4, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "(";
            // 
            // m_rdbXanthochromia
            // 
            this.m_rdbXanthochromia.AutoSize = true;
            this.m_rdbXanthochromia.Location = new System.Drawing.Point(123, 6);
            this.m_rdbXanthochromia.Name = "m_rdbXanthochromia";
            this.m_rdbXanthochromia.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia.TabIndex = 2;
            this.m_rdbXanthochromia.TabStop = true;
            this.m_rdbXanthochromia.Text = "黄染";
            this.m_rdbXanthochromia.UseVisualStyleBackColor = true;
            this.m_rdbXanthochromia.CheckedChanged += new System.EventHandler(this.m_rdbXanthochromia_CheckedChanged);
            // 
            // m_rdbSkin1
            // 
            this.m_rdbSkin1.AutoSize = true;
            this.m_rdbSkin1.Location = new System.Drawing.Point(50, 6);
            this.m_rdbSkin1.Name = "m_rdbSkin1";
            this.m_rdbSkin1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSkin1.TabIndex = 1;
            this.m_rdbSkin1.TabStop = true;
            this.m_rdbSkin1.Text = "无黄染";
            this.m_rdbSkin1.UseVisualStyleBackColor = true;
            // 
            // m_pnlLymphaden
            // 
            this.m_pnlLymphaden.Controls.Add(this.m_cboLymphadenDes);
            this.m_pnlLymphaden.Controls.Add(this.label11);
            this.m_pnlLymphaden.Controls.Add(this.label12);
            this.m_pnlLymphaden.Controls.Add(this.label10);
            this.m_pnlLymphaden.Controls.Add(this.m_rdbLymphaden2);
            this.m_pnlLymphaden.Controls.Add(this.m_rdbLymphaden1);
            this.m_pnlLymphaden.Location = new System.Drawing.Point(12, 175);
            this.m_pnlLymphaden.Name = "m_pnlLymphaden";
            this.m_pnlLymphaden.Size = new System.Drawing.Size(865, 32);
            this.m_pnlLymphaden.TabIndex = 15;
            // 
            // m_cboLymphadenDes
            // 
            this.m_cboLymphadenDes.AccessibleDescription = "";
            this.m_cboLymphadenDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLymphadenDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLymphadenDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLymphadenDes.Enabled = false;
            this.m_cboLymphadenDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLymphadenDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLymphadenDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLymphadenDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboLymphadenDes.m_BlnEnableItemEventMenu = true;
            this.m_cboLymphadenDes.MaxLength = 300;
            this.m_cboLymphadenDes.Name = "m_cboLymphadenDes";
            this.m_cboLymphadenDes.SelectedIndex = -1;
            this.m_cboLymphadenDes.SelectedItem = null;
            this.m_cboLymphadenDes.SelectionStart = 0;
            this.m_cboLymphadenDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboLymphadenDes.TabIndex = 4;
            this.m_cboLymphadenDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(232, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 3;
            this.label11.Text = "(请描述:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(856, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            this.label12.TabIndex = 27;
            this.label12.Text = ")";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "浅淋巴结：";
            // 
            // m_rdbLymphaden2
            // 
            this.m_rdbLymphaden2.AutoSize = true;
            this.m_rdbLymphaden2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbLymphaden2.Name = "m_rdbLymphaden2";
            this.m_rdbLymphaden2.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLymphaden2.TabIndex = 2;
            this.m_rdbLymphaden2.TabStop = true;
            this.m_rdbLymphaden2.Text = "有肿大";
            this.m_rdbLymphaden2.UseVisualStyleBackColor = true;
            this.m_rdbLymphaden2.CheckedChanged += new System.EventHandler(this.m_rdbLymphaden2_CheckedChanged);
            // 
            // m_rdbLymphaden1
            // 
            this.m_rdbLymphaden1.AutoSize = true;
            this.m_rdbLymphaden1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbLymphaden1.Name = "m_rdbLymphaden1";
            this.m_rdbLymphaden1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLymphaden1.TabIndex = 1;
            this.m_rdbLymphaden1.TabStop = true;
            this.m_rdbLymphaden1.Text = "无肿大";
            this.m_rdbLymphaden1.UseVisualStyleBackColor = true;
            // 
            // m_pnlHead
            // 
            this.m_pnlHead.Controls.Add(this.m_cboHeadDes);
            this.m_pnlHead.Controls.Add(this.label13);
            this.m_pnlHead.Controls.Add(this.label14);
            this.m_pnlHead.Controls.Add(this.label15);
            this.m_pnlHead.Controls.Add(this.m_rdbHead2);
            this.m_pnlHead.Controls.Add(this.m_rdbHead1);
            this.m_pnlHead.Location = new System.Drawing.Point(12, 209);
            this.m_pnlHead.Name = "m_pnlHead";
            this.m_pnlHead.Size = new System.Drawing.Size(865, 32);
            this.m_pnlHead.TabIndex = 16;
            // 
            // m_cboHeadDes
            // 
            this.m_cboHeadDes.AccessibleDescription = "";
            this.m_cboHeadDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeadDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeadDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeadDes.Enabled = false;
            this.m_cboHeadDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeadDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeadDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeadDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeadDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeadDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboHeadDes.m_BlnEnableItemEventMenu = true;
            this.m_cboHeadDes.MaxLength = 300;
            this.m_cboHeadDes.Name = "m_cboHeadDes";
            this.m_cboHeadDes.SelectedIndex = -1;
            this.m_cboHeadDes.SelectedItem = null;
            this.m_cboHeadDes.SelectionStart = 0;
            this.m_cboHeadDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboHeadDes.TabIndex = 4;
            this.m_cboHeadDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeadDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(232, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 14);
            this.label13.TabIndex = 3;
            this.label13.Text = "(请描述:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(856, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 27;
            this.label14.Text = ")";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(31, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "头部：";
            // 
            // m_rdbHead2
            // 
            this.m_rdbHead2.AutoSize = true;
            this.m_rdbHead2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbHead2.Name = "m_rdbHead2";
            this.m_rdbHead2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbHead2.TabIndex = 2;
            this.m_rdbHead2.TabStop = true;
            this.m_rdbHead2.Text = "异常";
            this.m_rdbHead2.UseVisualStyleBackColor = true;
            this.m_rdbHead2.CheckedChanged += new System.EventHandler(this.m_rdbHead2_CheckedChanged);
            // 
            // m_rdbHead1
            // 
            this.m_rdbHead1.AutoSize = true;
            this.m_rdbHead1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbHead1.Name = "m_rdbHead1";
            this.m_rdbHead1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbHead1.TabIndex = 1;
            this.m_rdbHead1.TabStop = true;
            this.m_rdbHead1.Text = "正常";
            this.m_rdbHead1.UseVisualStyleBackColor = true;
            // 
            // m_pnlFacialFeatures
            // 
            this.m_pnlFacialFeatures.Controls.Add(this.m_cboFacialFeaturesDes);
            this.m_pnlFacialFeatures.Controls.Add(this.label16);
            this.m_pnlFacialFeatures.Controls.Add(this.label17);
            this.m_pnlFacialFeatures.Controls.Add(this.label18);
            this.m_pnlFacialFeatures.Controls.Add(this.m_rdbFacialFeatures2);
            this.m_pnlFacialFeatures.Controls.Add(this.m_rdbFacialFeatures1);
            this.m_pnlFacialFeatures.Location = new System.Drawing.Point(12, 243);
            this.m_pnlFacialFeatures.Name = "m_pnlFacialFeatures";
            this.m_pnlFacialFeatures.Size = new System.Drawing.Size(865, 32);
            this.m_pnlFacialFeatures.TabIndex = 17;
            // 
            // m_cboFacialFeaturesDes
            // 
            this.m_cboFacialFeaturesDes.AccessibleDescription = "";
            this.m_cboFacialFeaturesDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFacialFeaturesDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFacialFeaturesDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFacialFeaturesDes.Enabled = false;
            this.m_cboFacialFeaturesDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFacialFeaturesDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFacialFeaturesDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFacialFeaturesDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboFacialFeaturesDes.m_BlnEnableItemEventMenu = true;
            this.m_cboFacialFeaturesDes.MaxLength = 300;
            this.m_cboFacialFeaturesDes.Name = "m_cboFacialFeaturesDes";
            this.m_cboFacialFeaturesDes.SelectedIndex = -1;
            this.m_cboFacialFeaturesDes.SelectedItem = null;
            this.m_cboFacialFeaturesDes.SelectionStart = 0;
            this.m_cboFacialFeaturesDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboFacialFeaturesDes.TabIndex = 4;
            this.m_cboFacialFeaturesDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(232, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 14);
            this.label16.TabIndex = 3;
            this.label16.Text = "(请描述:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(856, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 14);
            this.label17.TabIndex = 27;
            this.label17.Text = ")";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "五官：";
            // 
            // m_rdbFacialFeatures2
            // 
            this.m_rdbFacialFeatures2.AutoSize = true;
            this.m_rdbFacialFeatures2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbFacialFeatures2.Name = "m_rdbFacialFeatures2";
            this.m_rdbFacialFeatures2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFacialFeatures2.TabIndex = 2;
            this.m_rdbFacialFeatures2.TabStop = true;
            this.m_rdbFacialFeatures2.Text = "异常";
            this.m_rdbFacialFeatures2.UseVisualStyleBackColor = true;
            this.m_rdbFacialFeatures2.CheckedChanged += new System.EventHandler(this.m_rdbFacialFeatures2_CheckedChanged);
            // 
            // m_rdbFacialFeatures1
            // 
            this.m_rdbFacialFeatures1.AutoSize = true;
            this.m_rdbFacialFeatures1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbFacialFeatures1.Name = "m_rdbFacialFeatures1";
            this.m_rdbFacialFeatures1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFacialFeatures1.TabIndex = 1;
            this.m_rdbFacialFeatures1.TabStop = true;
            this.m_rdbFacialFeatures1.Text = "正常";
            this.m_rdbFacialFeatures1.UseVisualStyleBackColor = true;
            // 
            // m_pnlResistance
            // 
            this.m_pnlResistance.Controls.Add(this.label20);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance3);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance2);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance1);
            this.m_pnlResistance.Controls.Add(this.label19);
            this.m_pnlResistance.Location = new System.Drawing.Point(12, 278);
            this.m_pnlResistance.Name = "m_pnlResistance";
            this.m_pnlResistance.Size = new System.Drawing.Size(412, 29);
            this.m_pnlResistance.TabIndex = 18;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(349, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 4;
            this.label20.Text = "),气管:(";
            // 
            // m_rdbResistance3
            // 
            this.m_rdbResistance3.AutoSize = true;
            this.m_rdbResistance3.Location = new System.Drawing.Point(296, 6);
            this.m_rdbResistance3.Name = "m_rdbResistance3";
            this.m_rdbResistance3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbResistance3.TabIndex = 3;
            this.m_rdbResistance3.TabStop = true;
            this.m_rdbResistance3.Text = "强直";
            this.m_rdbResistance3.UseVisualStyleBackColor = true;
            // 
            // m_rdbResistance2
            // 
            this.m_rdbResistance2.AutoSize = true;
            this.m_rdbResistance2.Location = new System.Drawing.Point(237, 6);
            this.m_rdbResistance2.Name = "m_rdbResistance2";
            this.m_rdbResistance2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbResistance2.TabIndex = 2;
            this.m_rdbResistance2.TabStop = true;
            this.m_rdbResistance2.Text = "硬";
            this.m_rdbResistance2.UseVisualStyleBackColor = true;
            // 
            // m_rdbResistance1
            // 
            this.m_rdbResistance1.AutoSize = true;
            this.m_rdbResistance1.Location = new System.Drawing.Point(178, 6);
            this.m_rdbResistance1.Name = "m_rdbResistance1";
            this.m_rdbResistance1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbResistance1.TabIndex = 1;
            this.m_rdbResistance1.TabStop = true;
            this.m_rdbResistance1.Text = "软";
            this.m_rdbResistance1.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(30, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(140, 14);
            this.label19.TabIndex = 0;
            this.label19.Text = "颈部：    抵抗感：(";
            // 
            // m_pnlWindpipe
            // 
            this.m_pnlWindpipe.Controls.Add(this.label21);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe3);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe2);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe1);
            this.m_pnlWindpipe.Location = new System.Drawing.Point(422, 278);
            this.m_pnlWindpipe.Name = "m_pnlWindpipe";
            this.m_pnlWindpipe.Size = new System.Drawing.Size(374, 29);
            this.m_pnlWindpipe.TabIndex = 19;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(206, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(126, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "),    甲状腺肿大:";
            // 
            // m_rdbWindpipe3
            // 
            this.m_rdbWindpipe3.AutoSize = true;
            this.m_rdbWindpipe3.Location = new System.Drawing.Point(156, 6);
            this.m_rdbWindpipe3.Name = "m_rdbWindpipe3";
            this.m_rdbWindpipe3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe3.TabIndex = 2;
            this.m_rdbWindpipe3.TabStop = true;
            this.m_rdbWindpipe3.Text = "右偏";
            this.m_rdbWindpipe3.UseVisualStyleBackColor = true;
            // 
            // m_rdbWindpipe2
            // 
            this.m_rdbWindpipe2.AutoSize = true;
            this.m_rdbWindpipe2.Location = new System.Drawing.Point(81, 6);
            this.m_rdbWindpipe2.Name = "m_rdbWindpipe2";
            this.m_rdbWindpipe2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe2.TabIndex = 1;
            this.m_rdbWindpipe2.TabStop = true;
            this.m_rdbWindpipe2.Text = "左偏";
            this.m_rdbWindpipe2.UseVisualStyleBackColor = true;
            // 
            // m_rdbWindpipe1
            // 
            this.m_rdbWindpipe1.AutoSize = true;
            this.m_rdbWindpipe1.Location = new System.Drawing.Point(6, 6);
            this.m_rdbWindpipe1.Name = "m_rdbWindpipe1";
            this.m_rdbWindpipe1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe1.TabIndex = 0;
            this.m_rdbWindpipe1.TabStop = true;
            this.m_rdbWindpipe1.Text = "居中";
            this.m_rdbWindpipe1.UseVisualStyleBackColor = true;
            // 
            // m_pnlPypothyroid
            // 
            this.m_pnlPypothyroid.Controls.Add(this.label22);
            this.m_pnlPypothyroid.Controls.Add(this.m_rdbPypothyroid2);
            this.m_pnlPypothyroid.Controls.Add(this.m_rdbPypothyroid1);
            this.m_pnlPypothyroid.Location = new System.Drawing.Point(748, 278);
            this.m_pnlPypothyroid.Name = "m_pnlPypothyroid";
            this.m_pnlPypothyroid.Size = new System.Drawing.Size(129, 29);
            this.m_pnlPypothyroid.TabIndex = 20;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(80, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 14);
            this.label22.TabIndex = 2;
            this.label22.Text = "(描述:";
            // 
            // m_rdbPypothyroid2
            // 
            this.m_rdbPypothyroid2.AutoSize = true;
            this.m_rdbPypothyroid2.Location = new System.Drawing.Point(44, 6);
            this.m_rdbPypothyroid2.Name = "m_rdbPypothyroid2";
            this.m_rdbPypothyroid2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPypothyroid2.TabIndex = 1;
            this.m_rdbPypothyroid2.TabStop = true;
            this.m_rdbPypothyroid2.Text = "有";
            this.m_rdbPypothyroid2.UseVisualStyleBackColor = true;
            this.m_rdbPypothyroid2.CheckedChanged += new System.EventHandler(this.m_rdbPypothyroid2_CheckedChanged);
            // 
            // m_rdbPypothyroid1
            // 
            this.m_rdbPypothyroid1.AutoSize = true;
            this.m_rdbPypothyroid1.Location = new System.Drawing.Point(-1, 6);
            this.m_rdbPypothyroid1.Name = "m_rdbPypothyroid1";
            this.m_rdbPypothyroid1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPypothyroid1.TabIndex = 0;
            this.m_rdbPypothyroid1.TabStop = true;
            this.m_rdbPypothyroid1.Text = "无";
            this.m_rdbPypothyroid1.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_cboPypothyroidDes);
            this.panel9.Controls.Add(this.m_cboNeckOther);
            this.panel9.Controls.Add(this.label23);
            this.panel9.Location = new System.Drawing.Point(62, 308);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(817, 29);
            this.panel9.TabIndex = 21;
            // 
            // m_cboPypothyroidDes
            // 
            this.m_cboPypothyroidDes.AccessibleDescription = "";
            this.m_cboPypothyroidDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboPypothyroidDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboPypothyroidDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboPypothyroidDes.Enabled = false;
            this.m_cboPypothyroidDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPypothyroidDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPypothyroidDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboPypothyroidDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.Location = new System.Drawing.Point(2, 3);
            this.m_cboPypothyroidDes.m_BlnEnableItemEventMenu = true;
            this.m_cboPypothyroidDes.MaxLength = 300;
            this.m_cboPypothyroidDes.Name = "m_cboPypothyroidDes";
            this.m_cboPypothyroidDes.SelectedIndex = -1;
            this.m_cboPypothyroidDes.SelectedItem = null;
            this.m_cboPypothyroidDes.SelectionStart = 0;
            this.m_cboPypothyroidDes.Size = new System.Drawing.Size(376, 23);
            this.m_cboPypothyroidDes.TabIndex = 0;
            this.m_cboPypothyroidDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboNeckOther
            // 
            this.m_cboNeckOther.AccessibleDescription = "";
            this.m_cboNeckOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboNeckOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNeckOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNeckOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNeckOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNeckOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboNeckOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNeckOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNeckOther.Location = new System.Drawing.Point(433, 3);
            this.m_cboNeckOther.m_BlnEnableItemEventMenu = true;
            this.m_cboNeckOther.MaxLength = 300;
            this.m_cboNeckOther.Name = "m_cboNeckOther";
            this.m_cboNeckOther.SelectedIndex = -1;
            this.m_cboNeckOther.SelectedItem = null;
            this.m_cboNeckOther.SelectionStart = 0;
            this.m_cboNeckOther.Size = new System.Drawing.Size(375, 23);
            this.m_cboNeckOther.TabIndex = 2;
            this.m_cboNeckOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboNeckOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(376, 7);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 14);
            this.label23.TabIndex = 1;
            this.label23.Text = ")。其它：";
            // 
            // m_pnlChest
            // 
            this.m_pnlChest.Controls.Add(this.m_cboChestDes);
            this.m_pnlChest.Controls.Add(this.m_pnlNipple);
            this.m_pnlChest.Controls.Add(this.label24);
            this.m_pnlChest.Controls.Add(this.label25);
            this.m_pnlChest.Controls.Add(this.label26);
            this.m_pnlChest.Controls.Add(this.m_rdbChest2);
            this.m_pnlChest.Controls.Add(this.m_rdbChest1);
            this.m_pnlChest.Location = new System.Drawing.Point(12, 340);
            this.m_pnlChest.Name = "m_pnlChest";
            this.m_pnlChest.Size = new System.Drawing.Size(867, 32);
            this.m_pnlChest.TabIndex = 22;
            // 
            // m_cboChestDes
            // 
            this.m_cboChestDes.AccessibleDescription = "";
            this.m_cboChestDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboChestDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboChestDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboChestDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboChestDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboChestDes.Enabled = false;
            this.m_cboChestDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboChestDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboChestDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboChestDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboChestDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboChestDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboChestDes.Location = new System.Drawing.Point(224, 5);
            this.m_cboChestDes.m_BlnEnableItemEventMenu = true;
            this.m_cboChestDes.MaxLength = 300;
            this.m_cboChestDes.Name = "m_cboChestDes";
            this.m_cboChestDes.SelectedIndex = -1;
            this.m_cboChestDes.SelectedItem = null;
            this.m_cboChestDes.SelectionStart = 0;
            this.m_cboChestDes.Size = new System.Drawing.Size(463, 23);
            this.m_cboChestDes.TabIndex = 4;
            this.m_cboChestDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboChestDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_pnlNipple
            // 
            this.m_pnlNipple.Controls.Add(this.label27);
            this.m_pnlNipple.Controls.Add(this.m_rdbNipple2);
            this.m_pnlNipple.Controls.Add(this.m_rdbNipple1);
            this.m_pnlNipple.Location = new System.Drawing.Point(716, 0);
            this.m_pnlNipple.Name = "m_pnlNipple";
            this.m_pnlNipple.Size = new System.Drawing.Size(142, 29);
            this.m_pnlNipple.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 14);
            this.label27.TabIndex = 0;
            this.label27.Text = "乳头";
            // 
            // m_rdbNipple2
            // 
            this.m_rdbNipple2.AutoSize = true;
            this.m_rdbNipple2.Location = new System.Drawing.Point(89, 6);
            this.m_rdbNipple2.Name = "m_rdbNipple2";
            this.m_rdbNipple2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbNipple2.TabIndex = 2;
            this.m_rdbNipple2.TabStop = true;
            this.m_rdbNipple2.Text = "凹陷";
            this.m_rdbNipple2.UseVisualStyleBackColor = true;
            // 
            // m_rdbNipple1
            // 
            this.m_rdbNipple1.AutoSize = true;
            this.m_rdbNipple1.Location = new System.Drawing.Point(44, 6);
            this.m_rdbNipple1.Name = "m_rdbNipple1";
            this.m_rdbNipple1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbNipple1.TabIndex = 1;
            this.m_rdbNipple1.TabStop = true;
            this.m_rdbNipple1.Text = "突";
            this.m_rdbNipple1.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(160, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 14);
            this.label24.TabIndex = 3;
            this.label24.Text = "(请描述:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(685, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(28, 14);
            this.label25.TabIndex = 5;
            this.label25.Text = ")，";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 14);
            this.label26.TabIndex = 0;
            this.label26.Text = "胸部：";
            // 
            // m_rdbChest2
            // 
            this.m_rdbChest2.AutoSize = true;
            this.m_rdbChest2.Location = new System.Drawing.Point(110, 7);
            this.m_rdbChest2.Name = "m_rdbChest2";
            this.m_rdbChest2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbChest2.TabIndex = 2;
            this.m_rdbChest2.TabStop = true;
            this.m_rdbChest2.Text = "异常";
            this.m_rdbChest2.UseVisualStyleBackColor = true;
            this.m_rdbChest2.CheckedChanged += new System.EventHandler(this.m_rdbChest2_CheckedChanged);
            // 
            // m_rdbChest1
            // 
            this.m_rdbChest1.AutoSize = true;
            this.m_rdbChest1.Location = new System.Drawing.Point(51, 7);
            this.m_rdbChest1.Name = "m_rdbChest1";
            this.m_rdbChest1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbChest1.TabIndex = 1;
            this.m_rdbChest1.TabStop = true;
            this.m_rdbChest1.Text = "正常";
            this.m_rdbChest1.UseVisualStyleBackColor = true;
            // 
            // m_pnlBreathSound
            // 
            this.m_pnlBreathSound.Controls.Add(this.m_cboLungOther);
            this.m_pnlBreathSound.Controls.Add(this.m_cboBreathSoundDes);
            this.m_pnlBreathSound.Controls.Add(this.label28);
            this.m_pnlBreathSound.Controls.Add(this.label29);
            this.m_pnlBreathSound.Controls.Add(this.label30);
            this.m_pnlBreathSound.Controls.Add(this.m_rdbBreathSound2);
            this.m_pnlBreathSound.Controls.Add(this.m_rdbBreathSound1);
            this.m_pnlBreathSound.Location = new System.Drawing.Point(12, 374);
            this.m_pnlBreathSound.Name = "m_pnlBreathSound";
            this.m_pnlBreathSound.Size = new System.Drawing.Size(868, 32);
            this.m_pnlBreathSound.TabIndex = 23;
            // 
            // m_cboLungOther
            // 
            this.m_cboLungOther.AccessibleDescription = "";
            this.m_cboLungOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboLungOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLungOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLungOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLungOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLungOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLungOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLungOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboLungOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLungOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLungOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLungOther.Location = new System.Drawing.Point(592, 4);
            this.m_cboLungOther.m_BlnEnableItemEventMenu = true;
            this.m_cboLungOther.MaxLength = 300;
            this.m_cboLungOther.Name = "m_cboLungOther";
            this.m_cboLungOther.SelectedIndex = -1;
            this.m_cboLungOther.SelectedItem = null;
            this.m_cboLungOther.SelectionStart = 0;
            this.m_cboLungOther.Size = new System.Drawing.Size(266, 23);
            this.m_cboLungOther.TabIndex = 6;
            this.m_cboLungOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboLungOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboBreathSoundDes
            // 
            this.m_cboBreathSoundDes.AccessibleDescription = "";
            this.m_cboBreathSoundDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBreathSoundDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBreathSoundDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBreathSoundDes.Enabled = false;
            this.m_cboBreathSoundDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBreathSoundDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBreathSoundDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBreathSoundDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.Location = new System.Drawing.Point(224, 5);
            this.m_cboBreathSoundDes.m_BlnEnableItemEventMenu = true;
            this.m_cboBreathSoundDes.MaxLength = 300;
            this.m_cboBreathSoundDes.Name = "m_cboBreathSoundDes";
            this.m_cboBreathSoundDes.SelectedIndex = -1;
            this.m_cboBreathSoundDes.SelectedItem = null;
            this.m_cboBreathSoundDes.SelectionStart = 0;
            this.m_cboBreathSoundDes.Size = new System.Drawing.Size(320, 23);
            this.m_cboBreathSoundDes.TabIndex = 4;
            this.m_cboBreathSoundDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(541, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 14);
            this.label28.TabIndex = 5;
            this.label28.Text = "),其它:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(208, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(14, 14);
            this.label29.TabIndex = 3;
            this.label29.Text = "(";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(4, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(91, 14);
            this.label30.TabIndex = 0;
            this.label30.Text = "肺：呼吸音：";
            // 
            // m_rdbBreathSound2
            // 
            this.m_rdbBreathSound2.AutoSize = true;
            this.m_rdbBreathSound2.Location = new System.Drawing.Point(154, 7);
            this.m_rdbBreathSound2.Name = "m_rdbBreathSound2";
            this.m_rdbBreathSound2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbBreathSound2.TabIndex = 2;
            this.m_rdbBreathSound2.TabStop = true;
            this.m_rdbBreathSound2.Text = "异常";
            this.m_rdbBreathSound2.UseVisualStyleBackColor = true;
            this.m_rdbBreathSound2.CheckedChanged += new System.EventHandler(this.m_rdbBreathSound2_CheckedChanged);
            // 
            // m_rdbBreathSound1
            // 
            this.m_rdbBreathSound1.AutoSize = true;
            this.m_rdbBreathSound1.Location = new System.Drawing.Point(96, 7);
            this.m_rdbBreathSound1.Name = "m_rdbBreathSound1";
            this.m_rdbBreathSound1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbBreathSound1.TabIndex = 1;
            this.m_rdbBreathSound1.TabStop = true;
            this.m_rdbBreathSound1.Text = "正常";
            this.m_rdbBreathSound1.UseVisualStyleBackColor = true;
            // 
            // m_pnlRhythm
            // 
            this.m_pnlRhythm.Controls.Add(this.m_cboSouffleDes);
            this.m_pnlRhythm.Controls.Add(this.label32);
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm3);
            this.m_pnlRhythm.Controls.Add(this.m_pnlSouffle);
            this.m_pnlRhythm.Controls.Add(this.label35);
            this.m_pnlRhythm.Controls.Add(this.label31);
            this.m_pnlRhythm.Controls.Add(this.m_cboHeartRate);
            this.m_pnlRhythm.Controls.Add(this.label33);
            this.m_pnlRhythm.Controls.Add(this.label34);
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm2);
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm1);
            this.m_pnlRhythm.Location = new System.Drawing.Point(12, 408);
            this.m_pnlRhythm.Name = "m_pnlRhythm";
            this.m_pnlRhythm.Size = new System.Drawing.Size(868, 32);
            this.m_pnlRhythm.TabIndex = 24;
            // 
            // m_cboSouffleDes
            // 
            this.m_cboSouffleDes.AccessibleDescription = "";
            this.m_cboSouffleDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSouffleDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSouffleDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSouffleDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSouffleDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSouffleDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSouffleDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.Location = new System.Drawing.Point(614, 4);
            this.m_cboSouffleDes.m_BlnEnableItemEventMenu = true;
            this.m_cboSouffleDes.MaxLength = 300;
            this.m_cboSouffleDes.Name = "m_cboSouffleDes";
            this.m_cboSouffleDes.SelectedIndex = -1;
            this.m_cboSouffleDes.SelectedItem = null;
            this.m_cboSouffleDes.SelectionStart = 0;
            this.m_cboSouffleDes.Size = new System.Drawing.Size(244, 23);
            this.m_cboSouffleDes.TabIndex = 9;
            this.m_cboSouffleDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(564, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(56, 14);
            this.label32.TabIndex = 8;
            this.label32.Text = "(描述：";
            // 
            // m_rdbRhythm3
            // 
            this.m_rdbRhythm3.AutoSize = true;
            this.m_rdbRhythm3.Location = new System.Drawing.Point(347, 8);
            this.m_rdbRhythm3.Name = "m_rdbRhythm3";
            this.m_rdbRhythm3.Size = new System.Drawing.Size(81, 18);
            this.m_rdbRhythm3.TabIndex = 6;
            this.m_rdbRhythm3.TabStop = true;
            this.m_rdbRhythm3.Text = "绝对不齐";
            this.m_rdbRhythm3.UseVisualStyleBackColor = true;
            // 
            // m_pnlSouffle
            // 
            this.m_pnlSouffle.Controls.Add(this.m_rdbSouffle2);
            this.m_pnlSouffle.Controls.Add(this.label36);
            this.m_pnlSouffle.Controls.Add(this.m_rdbSouffle1);
            this.m_pnlSouffle.Location = new System.Drawing.Point(413, 2);
            this.m_pnlSouffle.Name = "m_pnlSouffle";
            this.m_pnlSouffle.Size = new System.Drawing.Size(160, 29);
            this.m_pnlSouffle.TabIndex = 7;
            // 
            // m_rdbSouffle2
            // 
            this.m_rdbSouffle2.AutoSize = true;
            this.m_rdbSouffle2.Location = new System.Drawing.Point(117, 6);
            this.m_rdbSouffle2.Name = "m_rdbSouffle2";
            this.m_rdbSouffle2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSouffle2.TabIndex = 2;
            this.m_rdbSouffle2.TabStop = true;
            this.m_rdbSouffle2.Text = "有";
            this.m_rdbSouffle2.UseVisualStyleBackColor = true;
            this.m_rdbSouffle2.CheckedChanged += new System.EventHandler(this.m_rdbSouffle2_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(56, 14);
            this.label36.TabIndex = 0;
            this.label36.Text = "),杂音:";
            // 
            // m_rdbSouffle1
            // 
            this.m_rdbSouffle1.AutoSize = true;
            this.m_rdbSouffle1.Location = new System.Drawing.Point(75, 6);
            this.m_rdbSouffle1.Name = "m_rdbSouffle1";
            this.m_rdbSouffle1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSouffle1.TabIndex = 1;
            this.m_rdbSouffle1.TabStop = true;
            this.m_rdbSouffle1.Text = "无";
            this.m_rdbSouffle1.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(855, 8);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(28, 14);
            this.label35.TabIndex = 30;
            this.label35.Text = ")，";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(141, 10);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(98, 14);
            this.label31.TabIndex = 2;
            this.label31.Text = "次/分，心律：";
            // 
            // m_cboHeartRate
            // 
            this.m_cboHeartRate.AccessibleDescription = "";
            this.m_cboHeartRate.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeartRate.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeartRate.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeartRate.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartRate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartRate.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeartRate.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeartRate.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeartRate.Location = new System.Drawing.Point(69, 5);
            this.m_cboHeartRate.m_BlnEnableItemEventMenu = true;
            this.m_cboHeartRate.MaxLength = 3;
            this.m_cboHeartRate.Name = "m_cboHeartRate";
            this.m_cboHeartRate.SelectedIndex = -1;
            this.m_cboHeartRate.SelectedItem = null;
            this.m_cboHeartRate.SelectionStart = 0;
            this.m_cboHeartRate.Size = new System.Drawing.Size(66, 23);
            this.m_cboHeartRate.TabIndex = 1;
            this.m_cboHeartRate.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeartRate.TextForeColor = System.Drawing.Color.Black;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(233, 9);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(14, 14);
            this.label33.TabIndex = 3;
            this.label33.Text = "(";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(4, 9);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 14);
            this.label34.TabIndex = 0;
            this.label34.Text = "心：心率：";
            // 
            // m_rdbRhythm2
            // 
            this.m_rdbRhythm2.AutoSize = true;
            this.m_rdbRhythm2.Location = new System.Drawing.Point(288, 8);
            this.m_rdbRhythm2.Name = "m_rdbRhythm2";
            this.m_rdbRhythm2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbRhythm2.TabIndex = 5;
            this.m_rdbRhythm2.TabStop = true;
            this.m_rdbRhythm2.Text = "不齐";
            this.m_rdbRhythm2.UseVisualStyleBackColor = true;
            // 
            // m_rdbRhythm1
            // 
            this.m_rdbRhythm1.AutoSize = true;
            this.m_rdbRhythm1.Location = new System.Drawing.Point(246, 8);
            this.m_rdbRhythm1.Name = "m_rdbRhythm1";
            this.m_rdbRhythm1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbRhythm1.TabIndex = 4;
            this.m_rdbRhythm1.TabStop = true;
            this.m_rdbRhythm1.Text = "齐";
            this.m_rdbRhythm1.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.m_cboHeartOther);
            this.panel14.Controls.Add(this.label37);
            this.panel14.Location = new System.Drawing.Point(66, 441);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(816, 29);
            this.panel14.TabIndex = 25;
            // 
            // m_cboHeartOther
            // 
            this.m_cboHeartOther.AccessibleDescription = "";
            this.m_cboHeartOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeartOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeartOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeartOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeartOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeartOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeartOther.Location = new System.Drawing.Point(44, 3);
            this.m_cboHeartOther.m_BlnEnableItemEventMenu = true;
            this.m_cboHeartOther.MaxLength = 300;
            this.m_cboHeartOther.Name = "m_cboHeartOther";
            this.m_cboHeartOther.SelectedIndex = -1;
            this.m_cboHeartOther.SelectedItem = null;
            this.m_cboHeartOther.SelectionStart = 0;
            this.m_cboHeartOther.Size = new System.Drawing.Size(760, 23);
            this.m_cboHeartOther.TabIndex = 1;
            this.m_cboHeartOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeartOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(3, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(49, 14);
            this.label37.TabIndex = 0;
            this.label37.Text = "其它：";
            // 
            // m_pnlTenderness
            // 
            this.m_pnlTenderness.Controls.Add(this.m_cboScar);
            this.m_pnlTenderness.Controls.Add(this.label38);
            this.m_pnlTenderness.Controls.Add(this.label39);
            this.m_pnlTenderness.Controls.Add(this.label40);
            this.m_pnlTenderness.Controls.Add(this.m_rdbTenderness2);
            this.m_pnlTenderness.Controls.Add(this.m_rdbTenderness1);
            this.m_pnlTenderness.Location = new System.Drawing.Point(12, 472);
            this.m_pnlTenderness.Name = "m_pnlTenderness";
            this.m_pnlTenderness.Size = new System.Drawing.Size(870, 32);
            this.m_pnlTenderness.TabIndex = 26;
            // 
            // m_cboScar
            // 
            this.m_cboScar.AccessibleDescription = "";
            this.m_cboScar.BorderColor = System.Drawing.Color.Black;
            this.m_cboScar.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboScar.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboScar.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboScar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboScar.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboScar.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboScar.ListBackColor = System.Drawing.Color.White;
            this.m_cboScar.ListForeColor = System.Drawing.Color.Black;
            this.m_cboScar.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboScar.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboScar.Location = new System.Drawing.Point(224, 4);
            this.m_cboScar.m_BlnEnableItemEventMenu = true;
            this.m_cboScar.MaxLength = 300;
            this.m_cboScar.Name = "m_cboScar";
            this.m_cboScar.SelectedIndex = -1;
            this.m_cboScar.SelectedItem = null;
            this.m_cboScar.SelectionStart = 0;
            this.m_cboScar.Size = new System.Drawing.Size(634, 23);
            this.m_cboScar.TabIndex = 4;
            this.m_cboScar.TextBackColor = System.Drawing.Color.White;
            this.m_cboScar.TextForeColor = System.Drawing.Color.Black;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(186, 9);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 14);
            this.label38.TabIndex = 3;
            this.label38.Text = "疤痕：";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(855, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(14, 14);
            this.label39.TabIndex = 27;
            this.label39.Text = ")";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(5, 9);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 14);
            this.label40.TabIndex = 0;
            this.label40.Text = "腹部：压痛";
            // 
            // m_rdbTenderness2
            // 
            this.m_rdbTenderness2.AutoSize = true;
            this.m_rdbTenderness2.Location = new System.Drawing.Point(124, 7);
            this.m_rdbTenderness2.Name = "m_rdbTenderness2";
            this.m_rdbTenderness2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTenderness2.TabIndex = 2;
            this.m_rdbTenderness2.TabStop = true;
            this.m_rdbTenderness2.Text = "有";
            this.m_rdbTenderness2.UseVisualStyleBackColor = true;
            // 
            // m_rdbTenderness1
            // 
            this.m_rdbTenderness1.AutoSize = true;
            this.m_rdbTenderness1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbTenderness1.Name = "m_rdbTenderness1";
            this.m_rdbTenderness1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTenderness1.TabIndex = 1;
            this.m_rdbTenderness1.TabStop = true;
            this.m_rdbTenderness1.Text = "无";
            this.m_rdbTenderness1.UseVisualStyleBackColor = true;
            // 
            // m_pnlLiver
            // 
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver2);
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver1);
            this.m_pnlLiver.Controls.Add(this.m_cboLiverDes);
            this.m_pnlLiver.Controls.Add(this.label42);
            this.m_pnlLiver.Controls.Add(this.label43);
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver3);
            this.m_pnlLiver.Location = new System.Drawing.Point(12, 506);
            this.m_pnlLiver.Name = "m_pnlLiver";
            this.m_pnlLiver.Size = new System.Drawing.Size(870, 32);
            this.m_pnlLiver.TabIndex = 27;
            // 
            // m_rdbLiver2
            // 
            this.m_rdbLiver2.AutoSize = true;
            this.m_rdbLiver2.Location = new System.Drawing.Point(98, 7);
            this.m_rdbLiver2.Name = "m_rdbLiver2";
            this.m_rdbLiver2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbLiver2.TabIndex = 2;
            this.m_rdbLiver2.TabStop = true;
            this.m_rdbLiver2.Text = "触及不满意";
            this.m_rdbLiver2.UseVisualStyleBackColor = true;
            // 
            // m_rdbLiver1
            // 
            this.m_rdbLiver1.AutoSize = true;
            this.m_rdbLiver1.Location = new System.Drawing.Point(34, 7);
            this.m_rdbLiver1.Name = "m_rdbLiver1";
            this.m_rdbLiver1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLiver1.TabIndex = 1;
            this.m_rdbLiver1.TabStop = true;
            this.m_rdbLiver1.Text = "未触及";
            this.m_rdbLiver1.UseVisualStyleBackColor = true;
            // 
            // m_cboLiverDes
            // 
            this.m_cboLiverDes.AccessibleDescription = "";
            this.m_cboLiverDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLiverDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLiverDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLiverDes.Enabled = false;
            this.m_cboLiverDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLiverDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLiverDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboLiverDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLiverDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLiverDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboLiverDes.m_BlnEnableItemEventMenu = true;
            this.m_cboLiverDes.MaxLength = 300;
            this.m_cboLiverDes.Name = "m_cboLiverDes";
            this.m_cboLiverDes.SelectedIndex = -1;
            this.m_cboLiverDes.SelectedItem = null;
            this.m_cboLiverDes.SelectionStart = 0;
            this.m_cboLiverDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboLiverDes.TabIndex = 4;
            this.m_cboLiverDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboLiverDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(855, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(14, 14);
            this.label42.TabIndex = 27;
            this.label42.Text = ")";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(5, 9);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(35, 14);
            this.label43.TabIndex = 0;
            this.label43.Text = "肝：";
            // 
            // m_rdbLiver3
            // 
            this.m_rdbLiver3.AutoSize = true;
            this.m_rdbLiver3.Location = new System.Drawing.Point(195, 7);
            this.m_rdbLiver3.Name = "m_rdbLiver3";
            this.m_rdbLiver3.Size = new System.Drawing.Size(116, 18);
            this.m_rdbLiver3.TabIndex = 3;
            this.m_rdbLiver3.TabStop = true;
            this.m_rdbLiver3.Text = "可触及(描述：";
            this.m_rdbLiver3.UseVisualStyleBackColor = true;
            this.m_rdbLiver3.CheckedChanged += new System.EventHandler(this.m_rdbLiver3_CheckedChanged);
            // 
            // m_pnlSpleen
            // 
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen2);
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen1);
            this.m_pnlSpleen.Controls.Add(this.m_cboSpleenDes);
            this.m_pnlSpleen.Controls.Add(this.label41);
            this.m_pnlSpleen.Controls.Add(this.label44);
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen3);
            this.m_pnlSpleen.Location = new System.Drawing.Point(12, 539);
            this.m_pnlSpleen.Name = "m_pnlSpleen";
            this.m_pnlSpleen.Size = new System.Drawing.Size(870, 32);
            this.m_pnlSpleen.TabIndex = 28;
            // 
            // m_rdbSpleen2
            // 
            this.m_rdbSpleen2.AutoSize = true;
            this.m_rdbSpleen2.Location = new System.Drawing.Point(98, 7);
            this.m_rdbSpleen2.Name = "m_rdbSpleen2";
            this.m_rdbSpleen2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbSpleen2.TabIndex = 2;
            this.m_rdbSpleen2.TabStop = true;
            this.m_rdbSpleen2.Text = "触及不满意";
            this.m_rdbSpleen2.UseVisualStyleBackColor = true;
            // 
            // m_rdbSpleen1
            // 
            this.m_rdbSpleen1.AutoSize = true;
            this.m_rdbSpleen1.Location = new System.Drawing.Point(34, 7);
            this.m_rdbSpleen1.Name = "m_rdbSpleen1";
            this.m_rdbSpleen1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSpleen1.TabIndex = 1;
            this.m_rdbSpleen1.TabStop = true;
            this.m_rdbSpleen1.Text = "未触及";
            this.m_rdbSpleen1.UseVisualStyleBackColor = true;
            // 
            // m_cboSpleenDes
            // 
            this.m_cboSpleenDes.AccessibleDescription = "";
            this.m_cboSpleenDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSpleenDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSpleenDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSpleenDes.Enabled = false;
            this.m_cboSpleenDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpleenDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpleenDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSpleenDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboSpleenDes.m_BlnEnableItemEventMenu = true;
            this.m_cboSpleenDes.MaxLength = 300;
            this.m_cboSpleenDes.Name = "m_cboSpleenDes";
            this.m_cboSpleenDes.SelectedIndex = -1;
            this.m_cboSpleenDes.SelectedItem = null;
            this.m_cboSpleenDes.SelectionStart = 0;
            this.m_cboSpleenDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboSpleenDes.TabIndex = 4;
            this.m_cboSpleenDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(855, 9);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(14, 14);
            this.label41.TabIndex = 27;
            this.label41.Text = ")";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(5, 9);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(35, 14);
            this.label44.TabIndex = 0;
            this.label44.Text = "脾：";
            // 
            // m_rdbSpleen3
            // 
            this.m_rdbSpleen3.AutoSize = true;
            this.m_rdbSpleen3.Location = new System.Drawing.Point(195, 7);
            this.m_rdbSpleen3.Name = "m_rdbSpleen3";
            this.m_rdbSpleen3.Size = new System.Drawing.Size(116, 18);
            this.m_rdbSpleen3.TabIndex = 3;
            this.m_rdbSpleen3.TabStop = true;
            this.m_rdbSpleen3.Text = "可触及(描述：";
            this.m_rdbSpleen3.UseVisualStyleBackColor = true;
            this.m_rdbSpleen3.CheckedChanged += new System.EventHandler(this.m_rdbSpleen3_CheckedChanged);
            // 
            // m_pnlEdema
            // 
            this.m_pnlEdema.Controls.Add(this.m_pnlScale);
            this.m_pnlEdema.Controls.Add(this.m_rdbScale);
            this.m_pnlEdema.Controls.Add(this.m_rdbEdema1);
            this.m_pnlEdema.Controls.Add(this.label48);
            this.m_pnlEdema.Location = new System.Drawing.Point(12, 573);
            this.m_pnlEdema.Name = "m_pnlEdema";
            this.m_pnlEdema.Size = new System.Drawing.Size(401, 32);
            this.m_pnlEdema.TabIndex = 29;
            // 
            // m_pnlScale
            // 
            this.m_pnlScale.Controls.Add(this.label45);
            this.m_pnlScale.Controls.Add(this.m_rdbScale4);
            this.m_pnlScale.Controls.Add(this.m_rdbScale3);
            this.m_pnlScale.Controls.Add(this.m_rdbScale2);
            this.m_pnlScale.Controls.Add(this.label46);
            this.m_pnlScale.Enabled = false;
            this.m_pnlScale.Location = new System.Drawing.Point(170, 1);
            this.m_pnlScale.Name = "m_pnlScale";
            this.m_pnlScale.Size = new System.Drawing.Size(227, 29);
            this.m_pnlScale.TabIndex = 3;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(214, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(14, 14);
            this.label45.TabIndex = 4;
            this.label45.Text = ")";
            // 
            // m_rdbScale4
            // 
            this.m_rdbScale4.AutoSize = true;
            this.m_rdbScale4.Location = new System.Drawing.Point(147, 6);
            this.m_rdbScale4.Name = "m_rdbScale4";
            this.m_rdbScale4.Size = new System.Drawing.Size(67, 18);
            this.m_rdbScale4.TabIndex = 3;
            this.m_rdbScale4.TabStop = true;
            this.m_rdbScale4.Text = "＋＋＋";
            this.m_rdbScale4.UseVisualStyleBackColor = true;
            // 
            // m_rdbScale3
            // 
            this.m_rdbScale3.AutoSize = true;
            this.m_rdbScale3.Location = new System.Drawing.Point(86, 6);
            this.m_rdbScale3.Name = "m_rdbScale3";
            this.m_rdbScale3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbScale3.TabIndex = 2;
            this.m_rdbScale3.TabStop = true;
            this.m_rdbScale3.Text = "＋＋";
            this.m_rdbScale3.UseVisualStyleBackColor = true;
            // 
            // m_rdbScale2
            // 
            this.m_rdbScale2.AutoSize = true;
            this.m_rdbScale2.Location = new System.Drawing.Point(43, 6);
            this.m_rdbScale2.Name = "m_rdbScale2";
            this.m_rdbScale2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbScale2.TabIndex = 1;
            this.m_rdbScale2.TabStop = true;
            this.m_rdbScale2.Text = "＋";
            this.m_rdbScale2.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(-4, 7);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(49, 14);
            this.label46.TabIndex = 0;
            this.label46.Text = "(分度:";
            // 
            // m_rdbScale
            // 
            this.m_rdbScale.AutoSize = true;
            this.m_rdbScale.Location = new System.Drawing.Point(123, 6);
            this.m_rdbScale.Name = "m_rdbScale";
            this.m_rdbScale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbScale.TabIndex = 2;
            this.m_rdbScale.TabStop = true;
            this.m_rdbScale.Text = "有";
            this.m_rdbScale.UseVisualStyleBackColor = true;
            this.m_rdbScale.CheckedChanged += new System.EventHandler(this.m_rdbScale_CheckedChanged);
            // 
            // m_rdbEdema1
            // 
            this.m_rdbEdema1.AutoSize = true;
            this.m_rdbEdema1.Location = new System.Drawing.Point(83, 6);
            this.m_rdbEdema1.Name = "m_rdbEdema1";
            this.m_rdbEdema1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbEdema1.TabIndex = 1;
            this.m_rdbEdema1.TabStop = true;
            this.m_rdbEdema1.Text = "无";
            this.m_rdbEdema1.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(3, 8);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(91, 14);
            this.label48.TabIndex = 0;
            this.label48.Text = "双下肢浮肿：";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_cboSpineOther);
            this.panel20.Controls.Add(this.label49);
            this.panel20.Location = new System.Drawing.Point(64, 640);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(818, 29);
            this.panel20.TabIndex = 31;
            // 
            // m_cboSpineOther
            // 
            this.m_cboSpineOther.AccessibleDescription = "";
            this.m_cboSpineOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSpineOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSpineOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSpineOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpineOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpineOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboSpineOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSpineOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSpineOther.Location = new System.Drawing.Point(44, 3);
            this.m_cboSpineOther.m_BlnEnableItemEventMenu = true;
            this.m_cboSpineOther.MaxLength = 300;
            this.m_cboSpineOther.Name = "m_cboSpineOther";
            this.m_cboSpineOther.SelectedIndex = -1;
            this.m_cboSpineOther.SelectedItem = null;
            this.m_cboSpineOther.SelectionStart = 0;
            this.m_cboSpineOther.Size = new System.Drawing.Size(762, 23);
            this.m_cboSpineOther.TabIndex = 1;
            this.m_cboSpineOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboSpineOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(3, 8);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(49, 14);
            this.label49.TabIndex = 0;
            this.label49.Text = "其它：";
            // 
            // m_pnlCamber
            // 
            this.m_pnlCamber.Controls.Add(this.m_cboCamberDes);
            this.m_pnlCamber.Controls.Add(this.m_rdbCamber2);
            this.m_pnlCamber.Controls.Add(this.m_rdbCamber1);
            this.m_pnlCamber.Controls.Add(this.label55);
            this.m_pnlCamber.Controls.Add(this.label57);
            this.m_pnlCamber.Controls.Add(this.label59);
            this.m_pnlCamber.Location = new System.Drawing.Point(12, 607);
            this.m_pnlCamber.Name = "m_pnlCamber";
            this.m_pnlCamber.Size = new System.Drawing.Size(870, 32);
            this.m_pnlCamber.TabIndex = 30;
            // 
            // m_cboCamberDes
            // 
            this.m_cboCamberDes.AccessibleDescription = "";
            this.m_cboCamberDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCamberDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCamberDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCamberDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCamberDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCamberDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboCamberDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCamberDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCamberDes.Location = new System.Drawing.Point(343, 4);
            this.m_cboCamberDes.m_BlnEnableItemEventMenu = true;
            this.m_cboCamberDes.MaxLength = 300;
            this.m_cboCamberDes.Name = "m_cboCamberDes";
            this.m_cboCamberDes.SelectedIndex = -1;
            this.m_cboCamberDes.SelectedItem = null;
            this.m_cboCamberDes.SelectionStart = 0;
            this.m_cboCamberDes.Size = new System.Drawing.Size(515, 23);
            this.m_cboCamberDes.TabIndex = 4;
            this.m_cboCamberDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboCamberDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbCamber2
            // 
            this.m_rdbCamber2.AutoSize = true;
            this.m_rdbCamber2.Location = new System.Drawing.Point(192, 7);
            this.m_rdbCamber2.Name = "m_rdbCamber2";
            this.m_rdbCamber2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbCamber2.TabIndex = 2;
            this.m_rdbCamber2.TabStop = true;
            this.m_rdbCamber2.Text = "病理性变形";
            this.m_rdbCamber2.UseVisualStyleBackColor = true;
            // 
            // m_rdbCamber1
            // 
            this.m_rdbCamber1.AutoSize = true;
            this.m_rdbCamber1.Location = new System.Drawing.Point(98, 7);
            this.m_rdbCamber1.Name = "m_rdbCamber1";
            this.m_rdbCamber1.Size = new System.Drawing.Size(95, 18);
            this.m_rdbCamber1.TabIndex = 1;
            this.m_rdbCamber1.TabStop = true;
            this.m_rdbCamber1.Text = "生理性弯曲";
            this.m_rdbCamber1.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(856, 8);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(28, 14);
            this.label55.TabIndex = 30;
            this.label55.Text = ")，";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(295, 9);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(56, 14);
            this.label57.TabIndex = 3;
            this.label57.Text = "(描述：";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(4, 9);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(105, 14);
            this.label59.TabIndex = 0;
            this.label59.Text = "脊柱：弯曲度：";
            // 
            // m_pnlFourLimbs
            // 
            this.m_pnlFourLimbs.Controls.Add(this.m_cboFourLimbsDes);
            this.m_pnlFourLimbs.Controls.Add(this.label50);
            this.m_pnlFourLimbs.Controls.Add(this.label56);
            this.m_pnlFourLimbs.Controls.Add(this.label58);
            this.m_pnlFourLimbs.Controls.Add(this.m_rdbFourLimbs2);
            this.m_pnlFourLimbs.Controls.Add(this.m_rdbFourLimbs1);
            this.m_pnlFourLimbs.Location = new System.Drawing.Point(12, 671);
            this.m_pnlFourLimbs.Name = "m_pnlFourLimbs";
            this.m_pnlFourLimbs.Size = new System.Drawing.Size(870, 32);
            this.m_pnlFourLimbs.TabIndex = 32;
            // 
            // m_cboFourLimbsDes
            // 
            this.m_cboFourLimbsDes.AccessibleDescription = "";
            this.m_cboFourLimbsDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFourLimbsDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFourLimbsDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFourLimbsDes.Enabled = false;
            this.m_cboFourLimbsDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFourLimbsDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFourLimbsDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFourLimbsDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboFourLimbsDes.m_BlnEnableItemEventMenu = true;
            this.m_cboFourLimbsDes.MaxLength = 300;
            this.m_cboFourLimbsDes.Name = "m_cboFourLimbsDes";
            this.m_cboFourLimbsDes.SelectedIndex = -1;
            this.m_cboFourLimbsDes.SelectedItem = null;
            this.m_cboFourLimbsDes.SelectionStart = 0;
            this.m_cboFourLimbsDes.Size = new System.Drawing.Size(562, 23);
            this.m_cboFourLimbsDes.TabIndex = 4;
            this.m_cboFourLimbsDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(232, 9);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 14);
            this.label50.TabIndex = 3;
            this.label50.Text = "(请描述:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(856, 9);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(14, 14);
            this.label56.TabIndex = 27;
            this.label56.Text = ")";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(31, 9);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(49, 14);
            this.label58.TabIndex = 0;
            this.label58.Text = "四肢：";
            // 
            // m_rdbFourLimbs2
            // 
            this.m_rdbFourLimbs2.AutoSize = true;
            this.m_rdbFourLimbs2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbFourLimbs2.Name = "m_rdbFourLimbs2";
            this.m_rdbFourLimbs2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFourLimbs2.TabIndex = 2;
            this.m_rdbFourLimbs2.TabStop = true;
            this.m_rdbFourLimbs2.Text = "异常";
            this.m_rdbFourLimbs2.UseVisualStyleBackColor = true;
            this.m_rdbFourLimbs2.CheckedChanged += new System.EventHandler(this.m_rdbFourLimbs2_CheckedChanged);
            // 
            // m_rdbFourLimbs1
            // 
            this.m_rdbFourLimbs1.AutoSize = true;
            this.m_rdbFourLimbs1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbFourLimbs1.Name = "m_rdbFourLimbs1";
            this.m_rdbFourLimbs1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFourLimbs1.TabIndex = 1;
            this.m_rdbFourLimbs1.TabStop = true;
            this.m_rdbFourLimbs1.Text = "正常";
            this.m_rdbFourLimbs1.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(663, 709);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(56, 14);
            this.label60.TabIndex = 33;
            this.label60.Text = "检查者:";
            // 
            // m_txtDocSign
            // 
            this.m_txtDocSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDocSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtDocSign.Location = new System.Drawing.Point(725, 704);
            this.m_txtDocSign.m_blnFocuseShow = true;
            this.m_txtDocSign.m_blnPagination = false;
            this.m_txtDocSign.m_dtbDataSourse = null;
            this.m_txtDocSign.m_intDelayTime = 100;
            this.m_txtDocSign.m_intPageRows = 10;
            this.m_txtDocSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightTop;
            this.m_txtDocSign.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtDocSign.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtDocSign.m_strSaveField = "empid_chr";
            this.m_txtDocSign.m_strShowField = "lastname_vchr";
            this.m_txtDocSign.m_strSQL = null;
            this.m_txtDocSign.Name = "m_txtDocSign";
            this.m_txtDocSign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtDocSign.Size = new System.Drawing.Size(143, 23);
            this.m_txtDocSign.TabIndex = 34;
            this.m_txtDocSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDocSign_GetListDataSource);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.Location = new System.Drawing.Point(547, 742);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(76, 33);
            this.m_cmdExit.TabIndex = 36;
            this.m_cmdExit.Text = "取消";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            // 
            // m_cmdReset
            // 
            this.m_cmdReset.Location = new System.Drawing.Point(399, 742);
            this.m_cmdReset.Name = "m_cmdReset";
            this.m_cmdReset.Size = new System.Drawing.Size(76, 33);
            this.m_cmdReset.TabIndex = 37;
            this.m_cmdReset.Text = "清空";
            this.m_cmdReset.UseVisualStyleBackColor = true;
            this.m_cmdReset.Click += new System.EventHandler(this.m_cmdReset_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdSave.Location = new System.Drawing.Point(251, 742);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(76, 33);
            this.m_cmdSave.TabIndex = 35;
            this.m_cmdSave.Text = "确定";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(7, 14);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(35, 14);
            this.label61.TabIndex = 0;
            this.label61.Text = "姓名";
            // 
            // m_txtName
            // 
            this.m_txtName.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Location = new System.Drawing.Point(40, 9);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.ReadOnly = true;
            this.m_txtName.Size = new System.Drawing.Size(89, 23);
            this.m_txtName.TabIndex = 1;
            // 
            // frmMedicalExamination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(906, 605);
            this.Controls.Add(this.m_txtName);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdReset);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_txtDocSign);
            this.Controls.Add(this.m_pnlFourLimbs);
            this.Controls.Add(this.panel20);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.m_pnlEdema);
            this.Controls.Add(this.m_pnlCamber);
            this.Controls.Add(this.m_pnlSpleen);
            this.Controls.Add(this.m_pnlLiver);
            this.Controls.Add(this.m_pnlTenderness);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.m_pnlRhythm);
            this.Controls.Add(this.m_pnlBreathSound);
            this.Controls.Add(this.m_pnlChest);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.m_pnlPypothyroid);
            this.Controls.Add(this.m_pnlWindpipe);
            this.Controls.Add(this.m_pnlResistance);
            this.Controls.Add(this.m_pnlFacialFeatures);
            this.Controls.Add(this.m_pnlHead);
            this.Controls.Add(this.m_pnlLymphaden);
            this.Controls.Add(this.m_pnlSkin);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_cboBacWeight);
            this.Controls.Add(this.m_cboBacHigh);
            this.Controls.Add(this.m_cboBacBloodB);
            this.Controls.Add(this.m_cboBacBloodA);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.m_dtpCheckDate);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMedicalExamination";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "孕期体格检查记录";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_pnlSkin.ResumeLayout(false);
            this.m_pnlSkin.PerformLayout();
            this.m_pnlXanthochromia.ResumeLayout(false);
            this.m_pnlXanthochromia.PerformLayout();
            this.m_pnlLymphaden.ResumeLayout(false);
            this.m_pnlLymphaden.PerformLayout();
            this.m_pnlHead.ResumeLayout(false);
            this.m_pnlHead.PerformLayout();
            this.m_pnlFacialFeatures.ResumeLayout(false);
            this.m_pnlFacialFeatures.PerformLayout();
            this.m_pnlResistance.ResumeLayout(false);
            this.m_pnlResistance.PerformLayout();
            this.m_pnlWindpipe.ResumeLayout(false);
            this.m_pnlWindpipe.PerformLayout();
            this.m_pnlPypothyroid.ResumeLayout(false);
            this.m_pnlPypothyroid.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.m_pnlChest.ResumeLayout(false);
            this.m_pnlChest.PerformLayout();
            this.m_pnlNipple.ResumeLayout(false);
            this.m_pnlNipple.PerformLayout();
            this.m_pnlBreathSound.ResumeLayout(false);
            this.m_pnlBreathSound.PerformLayout();
            this.m_pnlRhythm.ResumeLayout(false);
            this.m_pnlRhythm.PerformLayout();
            this.m_pnlSouffle.ResumeLayout(false);
            this.m_pnlSouffle.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.m_pnlTenderness.ResumeLayout(false);
            this.m_pnlTenderness.PerformLayout();
            this.m_pnlLiver.ResumeLayout(false);
            this.m_pnlLiver.PerformLayout();
            this.m_pnlSpleen.ResumeLayout(false);
            this.m_pnlSpleen.PerformLayout();
            this.m_pnlEdema.ResumeLayout(false);
            this.m_pnlEdema.PerformLayout();
            this.m_pnlScale.ResumeLayout(false);
            this.m_pnlScale.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.m_pnlCamber.ResumeLayout(false);
            this.m_pnlCamber.PerformLayout();
            this.m_pnlFourLimbs.ResumeLayout(false);
            this.m_pnlFourLimbs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCheckDate;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label47;
        private jalmeDor.Base.Control.ctlComboBox m_cboBacBloodA;
        private jalmeDor.Base.Control.ctlComboBox m_cboBacBloodB;
        private jalmeDor.Base.Control.ctlComboBox m_cboBacHigh;
        private jalmeDor.Base.Control.ctlComboBox m_cboBacWeight;
        private System.Windows.Forms.GroupBox groupBox1;
        private jalmeDor.Base.Control.ctlComboBox m_cboConsciousness;
        private jalmeDor.Base.Control.ctlComboBox m_cboNucrition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Control.ctlComboBox m_cboGrowth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel m_pnlSkin;
        private System.Windows.Forms.Panel m_pnlXanthochromia;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton m_rdbXanthochromia;
        private System.Windows.Forms.RadioButton m_rdbSkin1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton m_rdbXanthochromia4;
        private System.Windows.Forms.RadioButton m_rdbXanthochromia3;
        private System.Windows.Forms.RadioButton m_rdbXanthochromia2;
        private System.Windows.Forms.Label label8;
        private jalmeDor.Base.Control.ctlComboBox m_cboSkinOther;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel m_pnlLymphaden;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private jalmeDor.Base.Control.ctlComboBox m_cboLymphadenDes;
        private System.Windows.Forms.RadioButton m_rdbLymphaden2;
        private System.Windows.Forms.RadioButton m_rdbLymphaden1;
        private System.Windows.Forms.Panel m_pnlHead;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private jalmeDor.Base.Control.ctlComboBox m_cboHeadDes;
        private System.Windows.Forms.RadioButton m_rdbHead2;
        private System.Windows.Forms.RadioButton m_rdbHead1;
        private System.Windows.Forms.Panel m_pnlFacialFeatures;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private jalmeDor.Base.Control.ctlComboBox m_cboFacialFeaturesDes;
        private System.Windows.Forms.RadioButton m_rdbFacialFeatures2;
        private System.Windows.Forms.RadioButton m_rdbFacialFeatures1;
        private System.Windows.Forms.Panel m_pnlResistance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton m_rdbResistance3;
        private System.Windows.Forms.RadioButton m_rdbResistance2;
        private System.Windows.Forms.RadioButton m_rdbResistance1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel m_pnlWindpipe;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton m_rdbWindpipe3;
        private System.Windows.Forms.RadioButton m_rdbWindpipe2;
        private System.Windows.Forms.RadioButton m_rdbWindpipe1;
        private System.Windows.Forms.Panel m_pnlPypothyroid;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton m_rdbPypothyroid2;
        private System.Windows.Forms.RadioButton m_rdbPypothyroid1;
        private System.Windows.Forms.Panel panel9;
        private jalmeDor.Base.Control.ctlComboBox m_cboNeckOther;
        private System.Windows.Forms.Label label23;
        private jalmeDor.Base.Control.ctlComboBox m_cboPypothyroidDes;
        private System.Windows.Forms.Panel m_pnlChest;
        private System.Windows.Forms.Panel m_pnlNipple;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton m_rdbNipple2;
        private System.Windows.Forms.RadioButton m_rdbNipple1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private jalmeDor.Base.Control.ctlComboBox m_cboChestDes;
        private System.Windows.Forms.RadioButton m_rdbChest2;
        private System.Windows.Forms.RadioButton m_rdbChest1;
        private System.Windows.Forms.Panel m_pnlBreathSound;
        private jalmeDor.Base.Control.ctlComboBox m_cboBreathSoundDes;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private jalmeDor.Base.Control.ctlComboBox m_cboLungOther;
        private System.Windows.Forms.RadioButton m_rdbBreathSound2;
        private System.Windows.Forms.RadioButton m_rdbBreathSound1;
        private System.Windows.Forms.Panel m_pnlRhythm;
        private jalmeDor.Base.Control.ctlComboBox m_cboHeartRate;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private jalmeDor.Base.Control.ctlComboBox m_cboSouffleDes;
        private System.Windows.Forms.RadioButton m_rdbRhythm2;
        private System.Windows.Forms.RadioButton m_rdbRhythm1;
        private System.Windows.Forms.RadioButton m_rdbSouffle2;
        private System.Windows.Forms.RadioButton m_rdbSouffle1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.RadioButton m_rdbRhythm3;
        private System.Windows.Forms.Panel panel14;
        private jalmeDor.Base.Control.ctlComboBox m_cboHeartOther;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel m_pnlTenderness;
        private jalmeDor.Base.Control.ctlComboBox m_cboScar;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.RadioButton m_rdbTenderness2;
        private System.Windows.Forms.RadioButton m_rdbTenderness1;
        private System.Windows.Forms.Panel m_pnlLiver;
        private System.Windows.Forms.RadioButton m_rdbLiver2;
        private System.Windows.Forms.RadioButton m_rdbLiver1;
        private jalmeDor.Base.Control.ctlComboBox m_cboLiverDes;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.RadioButton m_rdbLiver3;
        private System.Windows.Forms.Panel m_pnlSpleen;
        private System.Windows.Forms.RadioButton m_rdbSpleen2;
        private System.Windows.Forms.RadioButton m_rdbSpleen1;
        private jalmeDor.Base.Control.ctlComboBox m_cboSpleenDes;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.RadioButton m_rdbSpleen3;
        private System.Windows.Forms.Panel m_pnlEdema;
        private System.Windows.Forms.Panel m_pnlScale;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.RadioButton m_rdbScale4;
        private System.Windows.Forms.RadioButton m_rdbScale3;
        private System.Windows.Forms.RadioButton m_rdbScale2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.RadioButton m_rdbScale;
        private System.Windows.Forms.RadioButton m_rdbEdema1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel20;
        private jalmeDor.Base.Control.ctlComboBox m_cboSpineOther;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel m_pnlCamber;
        private jalmeDor.Base.Control.ctlComboBox m_cboCamberDes;
        private System.Windows.Forms.RadioButton m_rdbCamber2;
        private System.Windows.Forms.RadioButton m_rdbCamber1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Panel m_pnlFourLimbs;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private jalmeDor.Base.Control.ctlComboBox m_cboFourLimbsDes;
        private System.Windows.Forms.RadioButton m_rdbFourLimbs2;
        private System.Windows.Forms.RadioButton m_rdbFourLimbs1;
        private System.Windows.Forms.Label label60;
        private jalmeDor.Ehr.Control.txtListView m_txtDocSign;
        private System.Windows.Forms.Panel m_pnlSouffle;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdReset;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox m_txtName;
    }
}
