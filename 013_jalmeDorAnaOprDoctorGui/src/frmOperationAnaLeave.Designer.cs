namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmOperationAnaLeave
    {
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Panel m_palSum2;
        private System.Windows.Forms.Panel m_palSum1;
        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        protected internal System.Windows.Forms.TextBox m_txtB3;
        protected internal System.Windows.Forms.TextBox m_txtB2;
        protected internal System.Windows.Forms.TextBox m_txtB1;
        private System.Windows.Forms.Label m_lblBDesc4;
        private System.Windows.Forms.Label m_lblBDesc5;
        private System.Windows.Forms.Label m_lblBDesc3;
        private System.Windows.Forms.Label m_lblBDesc2;
        private System.Windows.Forms.RadioButton m_rdbB4;
        private System.Windows.Forms.RadioButton m_rdbB3;
        private System.Windows.Forms.RadioButton m_rdbB2;
        private System.Windows.Forms.RadioButton m_rdbB1;
        private System.Windows.Forms.Label m_lblBDesc1;
        private System.Windows.Forms.Label m_lblBDesc8;
        private System.Windows.Forms.Label m_lblBDesc7;
        private System.Windows.Forms.Label m_lblBDesc6;
        protected internal System.Windows.Forms.TextBox m_txtA3;
        protected internal System.Windows.Forms.TextBox m_txtA2;
        protected internal System.Windows.Forms.TextBox m_txtA1;
        private System.Windows.Forms.Label m_lblADesc4;
        private System.Windows.Forms.Label m_lblADesc5;
        private System.Windows.Forms.Label m_lblADesc3;
        private System.Windows.Forms.Label m_lblADesc2;
        private jalmeDor.Base.Control.ctlComboBox m_cboA1;
        private System.Windows.Forms.RadioButton m_rdbA4;
        private System.Windows.Forms.RadioButton m_rdbA3;
        private System.Windows.Forms.RadioButton m_rdbA2;
        private System.Windows.Forms.RadioButton m_rdbA1;
        private System.Windows.Forms.Label m_lblADesc1;
        private System.Windows.Forms.Label m_lblADesc8;
        private System.Windows.Forms.Label m_lblADesc7;
        protected internal System.Windows.Forms.TextBox m_txtA4;
        private System.Windows.Forms.Label m_lblADesc6;
        protected internal System.Windows.Forms.TextBox m_txtB4;
        private System.Windows.Forms.CheckBox m_chkSum1;
        private System.Windows.Forms.CheckBox m_chkSum2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel m_palSum3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton m_rdbC16;
        private System.Windows.Forms.RadioButton m_rdbC15;
        private System.Windows.Forms.RadioButton m_rdbC14;
        private System.Windows.Forms.RadioButton m_rdbC13;
        private System.Windows.Forms.RadioButton m_rdbC12;
        private System.Windows.Forms.Label m_lblC5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton m_rdbC11;
        private System.Windows.Forms.RadioButton m_rdbC10;
        private System.Windows.Forms.RadioButton m_rdbC9;
        private System.Windows.Forms.RadioButton m_rdbC8;
        private System.Windows.Forms.RadioButton m_rdbC7;
        private System.Windows.Forms.Label m_lblC4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton m_rdbC6;
        private System.Windows.Forms.RadioButton m_rdbC5;
        private System.Windows.Forms.Label m_lblC3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton m_rdbC4;
        private System.Windows.Forms.RadioButton m_rdbC3;
        private System.Windows.Forms.Label m_lblC2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton m_rdbC2;
        private System.Windows.Forms.RadioButton m_rdbC1;
        private System.Windows.Forms.Label m_lblC1;
        private System.Windows.Forms.CheckBox m_chkSum3;
        private System.Windows.Forms.Panel m_palSum8;
        private System.Windows.Forms.Label m_lblF5_5;
        private System.Windows.Forms.Label m_lblF5_3;
        private System.Windows.Forms.Label m_lblF5_7;
        protected internal System.Windows.Forms.TextBox m_txtF6;
        private System.Windows.Forms.Label m_lblF6;
        private System.Windows.Forms.DateTimePicker m_dtpF1;
        private System.Windows.Forms.Label m_lblF5_8;
        protected internal System.Windows.Forms.TextBox m_txtF5;
        private System.Windows.Forms.Label m_lblF5_6;
        protected internal System.Windows.Forms.TextBox m_txtF4;
        private System.Windows.Forms.Label m_lblF5_4;
        protected internal System.Windows.Forms.TextBox m_txtF3;
        private System.Windows.Forms.Label m_lblF5_2;
        protected internal System.Windows.Forms.TextBox m_txtF2;
        private System.Windows.Forms.Label m_lblF5_1;
        private System.Windows.Forms.Label m_lblF5;
        protected internal System.Windows.Forms.TextBox m_txtF1;
        private System.Windows.Forms.Label m_lblF4;
        private System.Windows.Forms.Label m_lblF3;
        private System.Windows.Forms.CheckBox m_chkSum8;
        private System.Windows.Forms.RadioButton m_rdbF5;
        private System.Windows.Forms.RadioButton m_rdbF4;
        private System.Windows.Forms.RadioButton m_rdbF3;
        private System.Windows.Forms.GroupBox m_grbF1;
        private System.Windows.Forms.RadioButton m_rdbF2;
        private System.Windows.Forms.RadioButton m_rdbF1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.DateTimePicker m_dtpF2;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.ctlComboBox m_cboF2;
        private System.Windows.Forms.Button m_btnLiqu;
        private jalmeDor.Base.Control.ctlComboBox m_cboF1;
        private System.Windows.Forms.CheckBox m_chkSum9;
        private System.Windows.Forms.Panel m_palSum9;
        private System.Windows.Forms.Label m_lblScor2;
        private System.Windows.Forms.TextBox m_txtG1;
        private System.Windows.Forms.Label m_lblScor1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperationAnaLeave));
            this.m_palSum2 = new System.Windows.Forms.Panel();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.m_rdbB2 = new System.Windows.Forms.RadioButton();
            this.m_rdbB1 = new System.Windows.Forms.RadioButton();
            this.m_txtB3 = new System.Windows.Forms.TextBox();
            this.m_txtB2 = new System.Windows.Forms.TextBox();
            this.m_txtB1 = new System.Windows.Forms.TextBox();
            this.m_lblBDesc4 = new System.Windows.Forms.Label();
            this.m_lblBDesc5 = new System.Windows.Forms.Label();
            this.m_lblBDesc3 = new System.Windows.Forms.Label();
            this.m_lblBDesc2 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.m_rdbB4 = new System.Windows.Forms.RadioButton();
            this.m_rdbB3 = new System.Windows.Forms.RadioButton();
            this.m_lblBDesc1 = new System.Windows.Forms.Label();
            this.m_lblBDesc8 = new System.Windows.Forms.Label();
            this.m_lblBDesc7 = new System.Windows.Forms.Label();
            this.m_txtB4 = new System.Windows.Forms.TextBox();
            this.m_lblBDesc6 = new System.Windows.Forms.Label();
            this.m_palSum1 = new System.Windows.Forms.Panel();
            this.m_txtA3 = new System.Windows.Forms.TextBox();
            this.m_txtA2 = new System.Windows.Forms.TextBox();
            this.m_txtA1 = new System.Windows.Forms.TextBox();
            this.m_lblADesc4 = new System.Windows.Forms.Label();
            this.m_lblADesc5 = new System.Windows.Forms.Label();
            this.m_lblADesc3 = new System.Windows.Forms.Label();
            this.m_lblADesc2 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.m_cboA1 = new jalmeDor.Base.Control.ctlComboBox();
            this.m_rdbA4 = new System.Windows.Forms.RadioButton();
            this.m_rdbA3 = new System.Windows.Forms.RadioButton();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.m_rdbA2 = new System.Windows.Forms.RadioButton();
            this.m_rdbA1 = new System.Windows.Forms.RadioButton();
            this.m_lblADesc1 = new System.Windows.Forms.Label();
            this.m_lblADesc8 = new System.Windows.Forms.Label();
            this.m_lblADesc7 = new System.Windows.Forms.Label();
            this.m_txtA4 = new System.Windows.Forms.TextBox();
            this.m_lblADesc6 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_chkSum1 = new System.Windows.Forms.CheckBox();
            this.m_chkSum2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_palSum3 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_rdbC16 = new System.Windows.Forms.RadioButton();
            this.m_rdbC15 = new System.Windows.Forms.RadioButton();
            this.m_rdbC14 = new System.Windows.Forms.RadioButton();
            this.m_rdbC13 = new System.Windows.Forms.RadioButton();
            this.m_rdbC12 = new System.Windows.Forms.RadioButton();
            this.m_lblC5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.m_rdbC11 = new System.Windows.Forms.RadioButton();
            this.m_rdbC10 = new System.Windows.Forms.RadioButton();
            this.m_rdbC9 = new System.Windows.Forms.RadioButton();
            this.m_rdbC8 = new System.Windows.Forms.RadioButton();
            this.m_rdbC7 = new System.Windows.Forms.RadioButton();
            this.m_lblC4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_rdbC6 = new System.Windows.Forms.RadioButton();
            this.m_rdbC5 = new System.Windows.Forms.RadioButton();
            this.m_lblC3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_rdbC4 = new System.Windows.Forms.RadioButton();
            this.m_rdbC3 = new System.Windows.Forms.RadioButton();
            this.m_lblC2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_rdbC2 = new System.Windows.Forms.RadioButton();
            this.m_rdbC1 = new System.Windows.Forms.RadioButton();
            this.m_lblC1 = new System.Windows.Forms.Label();
            this.m_chkSum3 = new System.Windows.Forms.CheckBox();
            this.m_palSum8 = new System.Windows.Forms.Panel();
            this.m_cboF1 = new jalmeDor.Base.Control.ctlComboBox();
            this.m_btnLiqu = new System.Windows.Forms.Button();
            this.m_cboF2 = new jalmeDor.Base.Control.ctlComboBox();
            this.m_dtpF2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.m_rdbF5 = new System.Windows.Forms.RadioButton();
            this.m_rdbF4 = new System.Windows.Forms.RadioButton();
            this.m_rdbF3 = new System.Windows.Forms.RadioButton();
            this.m_grbF1 = new System.Windows.Forms.GroupBox();
            this.m_rdbF2 = new System.Windows.Forms.RadioButton();
            this.m_rdbF1 = new System.Windows.Forms.RadioButton();
            this.m_lblF5_5 = new System.Windows.Forms.Label();
            this.m_lblF5_3 = new System.Windows.Forms.Label();
            this.m_lblF5_7 = new System.Windows.Forms.Label();
            this.m_txtF6 = new System.Windows.Forms.TextBox();
            this.m_lblF6 = new System.Windows.Forms.Label();
            this.m_dtpF1 = new System.Windows.Forms.DateTimePicker();
            this.m_lblF5_8 = new System.Windows.Forms.Label();
            this.m_txtF5 = new System.Windows.Forms.TextBox();
            this.m_lblF5_6 = new System.Windows.Forms.Label();
            this.m_txtF4 = new System.Windows.Forms.TextBox();
            this.m_lblF5_4 = new System.Windows.Forms.Label();
            this.m_txtF3 = new System.Windows.Forms.TextBox();
            this.m_lblF5_2 = new System.Windows.Forms.Label();
            this.m_txtF2 = new System.Windows.Forms.TextBox();
            this.m_lblF5_1 = new System.Windows.Forms.Label();
            this.m_lblF5 = new System.Windows.Forms.Label();
            this.m_txtF1 = new System.Windows.Forms.TextBox();
            this.m_lblF4 = new System.Windows.Forms.Label();
            this.m_lblF3 = new System.Windows.Forms.Label();
            this.m_chkSum8 = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.m_chkSum9 = new System.Windows.Forms.CheckBox();
            this.m_palSum9 = new System.Windows.Forms.Panel();
            this.m_lblScor2 = new System.Windows.Forms.Label();
            this.m_txtG1 = new System.Windows.Forms.TextBox();
            this.m_lblScor1 = new System.Windows.Forms.Label();
            this.m_palSum2.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.m_palSum1.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.m_palSum3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_palSum8.SuspendLayout();
            this.m_grbF1.SuspendLayout();
            this.m_palSum9.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_palSum2
            // 
            this.m_palSum2.Controls.Add(this.groupBox25);
            this.m_palSum2.Controls.Add(this.m_txtB3);
            this.m_palSum2.Controls.Add(this.m_txtB2);
            this.m_palSum2.Controls.Add(this.m_txtB1);
            this.m_palSum2.Controls.Add(this.m_lblBDesc4);
            this.m_palSum2.Controls.Add(this.m_lblBDesc5);
            this.m_palSum2.Controls.Add(this.m_lblBDesc3);
            this.m_palSum2.Controls.Add(this.m_lblBDesc2);
            this.m_palSum2.Controls.Add(this.groupBox22);
            this.m_palSum2.Controls.Add(this.m_lblBDesc1);
            this.m_palSum2.Controls.Add(this.m_lblBDesc8);
            this.m_palSum2.Controls.Add(this.m_lblBDesc7);
            this.m_palSum2.Controls.Add(this.m_txtB4);
            this.m_palSum2.Controls.Add(this.m_lblBDesc6);
            this.m_palSum2.Location = new System.Drawing.Point(24, 93);
            this.m_palSum2.Name = "m_palSum2";
            this.m_palSum2.Size = new System.Drawing.Size(648, 72);
            this.m_palSum2.TabIndex = 29244;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.m_rdbB2);
            this.groupBox25.Controls.Add(this.m_rdbB1);
            this.groupBox25.Location = new System.Drawing.Point(40, -8);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(136, 40);
            this.groupBox25.TabIndex = 29233;
            this.groupBox25.TabStop = false;
            // 
            // m_rdbB2
            // 
            this.m_rdbB2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB2.Location = new System.Drawing.Point(60, 12);
            this.m_rdbB2.Name = "m_rdbB2";
            this.m_rdbB2.Size = new System.Drawing.Size(72, 24);
            this.m_rdbB2.TabIndex = 29217;
            this.m_rdbB2.Text = "未清醒";
            // 
            // m_rdbB1
            // 
            this.m_rdbB1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbB1.Name = "m_rdbB1";
            this.m_rdbB1.Size = new System.Drawing.Size(64, 24);
            this.m_rdbB1.TabIndex = 29216;
            this.m_rdbB1.Text = "清醒";
            // 
            // m_txtB3
            // 
            this.m_txtB3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtB3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB3.Location = new System.Drawing.Point(540, 4);
            this.m_txtB3.Name = "m_txtB3";
            this.m_txtB3.Size = new System.Drawing.Size(44, 26);
            this.m_txtB3.TabIndex = 29228;
            // 
            // m_txtB2
            // 
            this.m_txtB2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtB2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB2.Location = new System.Drawing.Point(428, 4);
            this.m_txtB2.Name = "m_txtB2";
            this.m_txtB2.Size = new System.Drawing.Size(44, 26);
            this.m_txtB2.TabIndex = 29227;
            // 
            // m_txtB1
            // 
            this.m_txtB1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtB1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB1.Location = new System.Drawing.Point(312, 4);
            this.m_txtB1.Name = "m_txtB1";
            this.m_txtB1.Size = new System.Drawing.Size(44, 26);
            this.m_txtB1.TabIndex = 29221;
            // 
            // m_lblBDesc4
            // 
            this.m_lblBDesc4.AutoSize = true;
            this.m_lblBDesc4.Location = new System.Drawing.Point(476, 8);
            this.m_lblBDesc4.Name = "m_lblBDesc4";
            this.m_lblBDesc4.Size = new System.Drawing.Size(56, 14);
            this.m_lblBDesc4.TabIndex = 29225;
            this.m_lblBDesc4.Text = "bpm，RR";
            // 
            // m_lblBDesc5
            // 
            this.m_lblBDesc5.AutoSize = true;
            this.m_lblBDesc5.Location = new System.Drawing.Point(584, 8);
            this.m_lblBDesc5.Name = "m_lblBDesc5";
            this.m_lblBDesc5.Size = new System.Drawing.Size(42, 14);
            this.m_lblBDesc5.TabIndex = 29224;
            this.m_lblBDesc5.Text = "bpm，";
            // 
            // m_lblBDesc3
            // 
            this.m_lblBDesc3.AutoSize = true;
            this.m_lblBDesc3.Location = new System.Drawing.Point(356, 8);
            this.m_lblBDesc3.Name = "m_lblBDesc3";
            this.m_lblBDesc3.Size = new System.Drawing.Size(63, 14);
            this.m_lblBDesc3.TabIndex = 29222;
            this.m_lblBDesc3.Text = "mmHg，HR";
            // 
            // m_lblBDesc2
            // 
            this.m_lblBDesc2.AutoSize = true;
            this.m_lblBDesc2.Location = new System.Drawing.Point(176, 8);
            this.m_lblBDesc2.Name = "m_lblBDesc2";
            this.m_lblBDesc2.Size = new System.Drawing.Size(119, 14);
            this.m_lblBDesc2.TabIndex = 29218;
            this.m_lblBDesc2.Text = "，一般情况可，BP";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.m_rdbB4);
            this.groupBox22.Controls.Add(this.m_rdbB3);
            this.groupBox22.Location = new System.Drawing.Point(104, 28);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(180, 40);
            this.groupBox22.TabIndex = 29240;
            this.groupBox22.TabStop = false;
            // 
            // m_rdbB4
            // 
            this.m_rdbB4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB4.Location = new System.Drawing.Point(80, 12);
            this.m_rdbB4.Name = "m_rdbB4";
            this.m_rdbB4.Size = new System.Drawing.Size(92, 24);
            this.m_rdbB4.TabIndex = 29217;
            this.m_rdbB4.Text = "安返病房";
            // 
            // m_rdbB3
            // 
            this.m_rdbB3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbB3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbB3.Name = "m_rdbB3";
            this.m_rdbB3.Size = new System.Drawing.Size(84, 24);
            this.m_rdbB3.TabIndex = 29216;
            this.m_rdbB3.Text = "送PACU";
            // 
            // m_lblBDesc1
            // 
            this.m_lblBDesc1.AutoSize = true;
            this.m_lblBDesc1.Location = new System.Drawing.Point(4, 8);
            this.m_lblBDesc1.Name = "m_lblBDesc1";
            this.m_lblBDesc1.Size = new System.Drawing.Size(35, 14);
            this.m_lblBDesc1.TabIndex = 29239;
            this.m_lblBDesc1.Text = "神志";
            // 
            // m_lblBDesc8
            // 
            this.m_lblBDesc8.AutoSize = true;
            this.m_lblBDesc8.Location = new System.Drawing.Point(284, 44);
            this.m_lblBDesc8.Name = "m_lblBDesc8";
            this.m_lblBDesc8.Size = new System.Drawing.Size(21, 14);
            this.m_lblBDesc8.TabIndex = 29238;
            this.m_lblBDesc8.Text = "。";
            // 
            // m_lblBDesc7
            // 
            this.m_lblBDesc7.AutoSize = true;
            this.m_lblBDesc7.Location = new System.Drawing.Point(84, 44);
            this.m_lblBDesc7.Name = "m_lblBDesc7";
            this.m_lblBDesc7.Size = new System.Drawing.Size(28, 14);
            this.m_lblBDesc7.TabIndex = 29223;
            this.m_lblBDesc7.Text = "%，";
            // 
            // m_txtB4
            // 
            this.m_txtB4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtB4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtB4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtB4.Location = new System.Drawing.Point(51, 40);
            this.m_txtB4.Name = "m_txtB4";
            this.m_txtB4.Size = new System.Drawing.Size(33, 26);
            this.m_txtB4.TabIndex = 29235;
            // 
            // m_lblBDesc6
            // 
            this.m_lblBDesc6.AutoSize = true;
            this.m_lblBDesc6.Location = new System.Drawing.Point(4, 44);
            this.m_lblBDesc6.Name = "m_lblBDesc6";
            this.m_lblBDesc6.Size = new System.Drawing.Size(35, 14);
            this.m_lblBDesc6.TabIndex = 29234;
            this.m_lblBDesc6.Text = "SpO ";
            // 
            // m_palSum1
            // 
            this.m_palSum1.Controls.Add(this.m_txtA3);
            this.m_palSum1.Controls.Add(this.m_txtA2);
            this.m_palSum1.Controls.Add(this.m_txtA1);
            this.m_palSum1.Controls.Add(this.m_lblADesc4);
            this.m_palSum1.Controls.Add(this.m_lblADesc5);
            this.m_palSum1.Controls.Add(this.m_lblADesc3);
            this.m_palSum1.Controls.Add(this.m_lblADesc2);
            this.m_palSum1.Controls.Add(this.groupBox24);
            this.m_palSum1.Controls.Add(this.groupBox23);
            this.m_palSum1.Controls.Add(this.m_lblADesc1);
            this.m_palSum1.Controls.Add(this.m_lblADesc8);
            this.m_palSum1.Controls.Add(this.m_lblADesc7);
            this.m_palSum1.Controls.Add(this.m_txtA4);
            this.m_palSum1.Controls.Add(this.m_lblADesc6);
            this.m_palSum1.Location = new System.Drawing.Point(24, 8);
            this.m_palSum1.Name = "m_palSum1";
            this.m_palSum1.Size = new System.Drawing.Size(648, 72);
            this.m_palSum1.TabIndex = 29243;
            // 
            // m_txtA3
            // 
            this.m_txtA3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtA3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA3.Location = new System.Drawing.Point(540, 4);
            this.m_txtA3.Name = "m_txtA3";
            this.m_txtA3.Size = new System.Drawing.Size(44, 26);
            this.m_txtA3.TabIndex = 29228;
            // 
            // m_txtA2
            // 
            this.m_txtA2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtA2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA2.Location = new System.Drawing.Point(428, 4);
            this.m_txtA2.Name = "m_txtA2";
            this.m_txtA2.Size = new System.Drawing.Size(44, 26);
            this.m_txtA2.TabIndex = 29227;
            // 
            // m_txtA1
            // 
            this.m_txtA1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtA1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA1.Location = new System.Drawing.Point(312, 4);
            this.m_txtA1.Name = "m_txtA1";
            this.m_txtA1.Size = new System.Drawing.Size(44, 26);
            this.m_txtA1.TabIndex = 29221;
            // 
            // m_lblADesc4
            // 
            this.m_lblADesc4.AutoSize = true;
            this.m_lblADesc4.Location = new System.Drawing.Point(476, 8);
            this.m_lblADesc4.Name = "m_lblADesc4";
            this.m_lblADesc4.Size = new System.Drawing.Size(56, 14);
            this.m_lblADesc4.TabIndex = 29225;
            this.m_lblADesc4.Text = "bpm，RR";
            // 
            // m_lblADesc5
            // 
            this.m_lblADesc5.AutoSize = true;
            this.m_lblADesc5.Location = new System.Drawing.Point(584, 8);
            this.m_lblADesc5.Name = "m_lblADesc5";
            this.m_lblADesc5.Size = new System.Drawing.Size(42, 14);
            this.m_lblADesc5.TabIndex = 29224;
            this.m_lblADesc5.Text = "bpm，";
            // 
            // m_lblADesc3
            // 
            this.m_lblADesc3.AutoSize = true;
            this.m_lblADesc3.Location = new System.Drawing.Point(356, 8);
            this.m_lblADesc3.Name = "m_lblADesc3";
            this.m_lblADesc3.Size = new System.Drawing.Size(63, 14);
            this.m_lblADesc3.TabIndex = 29222;
            this.m_lblADesc3.Text = "mmHg，HR";
            // 
            // m_lblADesc2
            // 
            this.m_lblADesc2.AutoSize = true;
            this.m_lblADesc2.Location = new System.Drawing.Point(176, 8);
            this.m_lblADesc2.Name = "m_lblADesc2";
            this.m_lblADesc2.Size = new System.Drawing.Size(119, 14);
            this.m_lblADesc2.TabIndex = 29218;
            this.m_lblADesc2.Text = "，一般情况可，BP";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.m_cboA1);
            this.groupBox24.Controls.Add(this.m_rdbA4);
            this.groupBox24.Controls.Add(this.m_rdbA3);
            this.groupBox24.Location = new System.Drawing.Point(240, 24);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(392, 40);
            this.groupBox24.TabIndex = 29240;
            this.groupBox24.TabStop = false;
            // 
            // m_cboA1
            // 
            this.m_cboA1.BackColor = System.Drawing.SystemColors.Info;
            this.m_cboA1.BorderColor = System.Drawing.SystemColors.WindowText;
            this.m_cboA1.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboA1.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboA1.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboA1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboA1.flatFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboA1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboA1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboA1.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboA1.ListForeColor = System.Drawing.SystemColors.WindowFrame;
            this.m_cboA1.ListSelectedBackColor = System.Drawing.SystemColors.Control;
            this.m_cboA1.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboA1.Location = new System.Drawing.Point(276, 12);
            this.m_cboA1.m_BlnEnableItemEventMenu = false;
            this.m_cboA1.MaxLength = 32767;
            this.m_cboA1.Name = "m_cboA1";
            this.m_cboA1.SelectedIndex = -1;
            this.m_cboA1.SelectedItem = null;
            this.m_cboA1.SelectionStart = 0;
            this.m_cboA1.Size = new System.Drawing.Size(112, 26);
            this.m_cboA1.TabIndex = 29240;
            this.m_cboA1.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboA1.TextForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // m_rdbA4
            // 
            this.m_rdbA4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA4.Location = new System.Drawing.Point(160, 12);
            this.m_rdbA4.Name = "m_rdbA4";
            this.m_rdbA4.Size = new System.Drawing.Size(124, 24);
            this.m_rdbA4.TabIndex = 29217;
            this.m_rdbA4.Text = "带气管导管送";
            // 
            // m_rdbA3
            // 
            this.m_rdbA3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbA3.Name = "m_rdbA3";
            this.m_rdbA3.Size = new System.Drawing.Size(164, 24);
            this.m_rdbA3.TabIndex = 29216;
            this.m_rdbA3.Text = "拔除导管安返病房";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.m_rdbA2);
            this.groupBox23.Controls.Add(this.m_rdbA1);
            this.groupBox23.Location = new System.Drawing.Point(40, -8);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(136, 40);
            this.groupBox23.TabIndex = 29233;
            this.groupBox23.TabStop = false;
            // 
            // m_rdbA2
            // 
            this.m_rdbA2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA2.Location = new System.Drawing.Point(60, 12);
            this.m_rdbA2.Name = "m_rdbA2";
            this.m_rdbA2.Size = new System.Drawing.Size(72, 24);
            this.m_rdbA2.TabIndex = 29217;
            this.m_rdbA2.Text = "未清醒";
            // 
            // m_rdbA1
            // 
            this.m_rdbA1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbA1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbA1.Name = "m_rdbA1";
            this.m_rdbA1.Size = new System.Drawing.Size(64, 24);
            this.m_rdbA1.TabIndex = 29216;
            this.m_rdbA1.Text = "清醒";
            // 
            // m_lblADesc1
            // 
            this.m_lblADesc1.AutoSize = true;
            this.m_lblADesc1.Location = new System.Drawing.Point(4, 8);
            this.m_lblADesc1.Name = "m_lblADesc1";
            this.m_lblADesc1.Size = new System.Drawing.Size(35, 14);
            this.m_lblADesc1.TabIndex = 29239;
            this.m_lblADesc1.Text = "神志";
            // 
            // m_lblADesc8
            // 
            this.m_lblADesc8.AutoSize = true;
            this.m_lblADesc8.Location = new System.Drawing.Point(632, 40);
            this.m_lblADesc8.Name = "m_lblADesc8";
            this.m_lblADesc8.Size = new System.Drawing.Size(21, 14);
            this.m_lblADesc8.TabIndex = 29238;
            this.m_lblADesc8.Text = "。";
            // 
            // m_lblADesc7
            // 
            this.m_lblADesc7.AutoSize = true;
            this.m_lblADesc7.Location = new System.Drawing.Point(84, 40);
            this.m_lblADesc7.Name = "m_lblADesc7";
            this.m_lblADesc7.Size = new System.Drawing.Size(140, 14);
            this.m_lblADesc7.TabIndex = 29223;
            this.m_lblADesc7.Text = "%，在满足拔管条件后";
            // 
            // m_txtA4
            // 
            this.m_txtA4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtA4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtA4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtA4.Location = new System.Drawing.Point(48, 36);
            this.m_txtA4.Name = "m_txtA4";
            this.m_txtA4.Size = new System.Drawing.Size(32, 26);
            this.m_txtA4.TabIndex = 29235;
            // 
            // m_lblADesc6
            // 
            this.m_lblADesc6.AutoSize = true;
            this.m_lblADesc6.Location = new System.Drawing.Point(4, 40);
            this.m_lblADesc6.Name = "m_lblADesc6";
            this.m_lblADesc6.Size = new System.Drawing.Size(35, 14);
            this.m_lblADesc6.TabIndex = 29234;
            this.m_lblADesc6.Text = "SpO ";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.groupBox1);
            this.groupBox18.Location = new System.Drawing.Point(4, 80);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(660, 8);
            this.groupBox18.TabIndex = 29249;
            this.groupBox18.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 8);
            this.groupBox1.TabIndex = 29250;
            this.groupBox1.TabStop = false;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(550, 524);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(74, 28);
            this.m_cmdCancel.TabIndex = 29265;
            this.m_cmdCancel.Text = "取  消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(467, 524);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(69, 28);
            this.m_cmdOK.TabIndex = 29264;
            this.m_cmdOK.Text = "确  定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_chkSum1
            // 
            this.m_chkSum1.Location = new System.Drawing.Point(4, 28);
            this.m_chkSum1.Name = "m_chkSum1";
            this.m_chkSum1.Size = new System.Drawing.Size(16, 24);
            this.m_chkSum1.TabIndex = 29266;
            this.m_chkSum1.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_chkSum2
            // 
            this.m_chkSum2.Location = new System.Drawing.Point(6, 116);
            this.m_chkSum2.Name = "m_chkSum2";
            this.m_chkSum2.Size = new System.Drawing.Size(16, 24);
            this.m_chkSum2.TabIndex = 29267;
            this.m_chkSum2.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(54, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 10);
            this.label1.TabIndex = 29268;
            this.label1.Text = "2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(54, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 10);
            this.label2.TabIndex = 29269;
            this.label2.Text = "2";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(7, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 8);
            this.groupBox2.TabIndex = 29270;
            this.groupBox2.TabStop = false;
            // 
            // m_palSum3
            // 
            this.m_palSum3.Controls.Add(this.groupBox8);
            this.m_palSum3.Controls.Add(this.m_lblC5);
            this.m_palSum3.Controls.Add(this.groupBox6);
            this.m_palSum3.Controls.Add(this.m_lblC4);
            this.m_palSum3.Controls.Add(this.groupBox5);
            this.m_palSum3.Controls.Add(this.m_lblC3);
            this.m_palSum3.Controls.Add(this.groupBox4);
            this.m_palSum3.Controls.Add(this.m_lblC2);
            this.m_palSum3.Controls.Add(this.groupBox3);
            this.m_palSum3.Controls.Add(this.m_lblC1);
            this.m_palSum3.Enabled = false;
            this.m_palSum3.Location = new System.Drawing.Point(19, 356);
            this.m_palSum3.Name = "m_palSum3";
            this.m_palSum3.Size = new System.Drawing.Size(648, 127);
            this.m_palSum3.TabIndex = 29271;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.m_rdbC16);
            this.groupBox8.Controls.Add(this.m_rdbC15);
            this.groupBox8.Controls.Add(this.m_rdbC14);
            this.groupBox8.Controls.Add(this.m_rdbC13);
            this.groupBox8.Controls.Add(this.m_rdbC12);
            this.groupBox8.Location = new System.Drawing.Point(47, 82);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(372, 40);
            this.groupBox8.TabIndex = 29251;
            this.groupBox8.TabStop = false;
            // 
            // m_rdbC16
            // 
            this.m_rdbC16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC16.Location = new System.Drawing.Point(293, 12);
            this.m_rdbC16.Name = "m_rdbC16";
            this.m_rdbC16.Size = new System.Drawing.Size(64, 24);
            this.m_rdbC16.TabIndex = 29220;
            this.m_rdbC16.Text = "返家";
            // 
            // m_rdbC15
            // 
            this.m_rdbC15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC15.Location = new System.Drawing.Point(173, 12);
            this.m_rdbC15.Name = "m_rdbC15";
            this.m_rdbC15.Size = new System.Drawing.Size(124, 24);
            this.m_rdbC15.TabIndex = 29219;
            this.m_rdbC15.Text = "门/急诊观查室";
            // 
            // m_rdbC14
            // 
            this.m_rdbC14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC14.Location = new System.Drawing.Point(115, 12);
            this.m_rdbC14.Name = "m_rdbC14";
            this.m_rdbC14.Size = new System.Drawing.Size(62, 24);
            this.m_rdbC14.TabIndex = 29218;
            this.m_rdbC14.Text = "病房";
            // 
            // m_rdbC13
            // 
            this.m_rdbC13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC13.Location = new System.Drawing.Point(60, 12);
            this.m_rdbC13.Name = "m_rdbC13";
            this.m_rdbC13.Size = new System.Drawing.Size(49, 24);
            this.m_rdbC13.TabIndex = 29217;
            this.m_rdbC13.Text = "ICU";
            // 
            // m_rdbC12
            // 
            this.m_rdbC12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC12.Location = new System.Drawing.Point(4, 12);
            this.m_rdbC12.Name = "m_rdbC12";
            this.m_rdbC12.Size = new System.Drawing.Size(64, 24);
            this.m_rdbC12.TabIndex = 29216;
            this.m_rdbC12.Text = "PACU";
            // 
            // m_lblC5
            // 
            this.m_lblC5.AutoSize = true;
            this.m_lblC5.Location = new System.Drawing.Point(6, 99);
            this.m_lblC5.Name = "m_lblC5";
            this.m_lblC5.Size = new System.Drawing.Size(49, 14);
            this.m_lblC5.TabIndex = 29250;
            this.m_lblC5.Text = "去向：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.m_rdbC11);
            this.groupBox6.Controls.Add(this.m_rdbC10);
            this.groupBox6.Controls.Add(this.m_rdbC9);
            this.groupBox6.Controls.Add(this.m_rdbC8);
            this.groupBox6.Controls.Add(this.m_rdbC7);
            this.groupBox6.Location = new System.Drawing.Point(46, 39);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(373, 40);
            this.groupBox6.TabIndex = 29249;
            this.groupBox6.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButton1);
            this.groupBox7.Controls.Add(this.radioButton2);
            this.groupBox7.Controls.Add(this.radioButton3);
            this.groupBox7.Controls.Add(this.radioButton4);
            this.groupBox7.Controls.Add(this.radioButton5);
            this.groupBox7.Location = new System.Drawing.Point(0, 39);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(338, 40);
            this.groupBox7.TabIndex = 29251;
            this.groupBox7.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton1.Location = new System.Drawing.Point(272, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(64, 24);
            this.radioButton1.TabIndex = 29220;
            this.radioButton1.Text = "昏迷";
            // 
            // radioButton2
            // 
            this.radioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton2.Location = new System.Drawing.Point(201, 12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(72, 24);
            this.radioButton2.TabIndex = 29219;
            this.radioButton2.Text = "谵望";
            // 
            // radioButton3
            // 
            this.radioButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton3.Location = new System.Drawing.Point(115, 12);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(84, 24);
            this.radioButton3.TabIndex = 29218;
            this.radioButton3.Text = "麻醉状态";
            // 
            // radioButton4
            // 
            this.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton4.Location = new System.Drawing.Point(60, 12);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(72, 24);
            this.radioButton4.TabIndex = 29217;
            this.radioButton4.Text = "嗜睡";
            // 
            // radioButton5
            // 
            this.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton5.Location = new System.Drawing.Point(4, 12);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(64, 24);
            this.radioButton5.TabIndex = 29216;
            this.radioButton5.Text = "清醒";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(-41, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 29250;
            this.label7.Text = "意识";
            // 
            // m_rdbC11
            // 
            this.m_rdbC11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC11.Location = new System.Drawing.Point(272, 12);
            this.m_rdbC11.Name = "m_rdbC11";
            this.m_rdbC11.Size = new System.Drawing.Size(60, 24);
            this.m_rdbC11.TabIndex = 29220;
            this.m_rdbC11.Text = "昏迷";
            // 
            // m_rdbC10
            // 
            this.m_rdbC10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC10.Location = new System.Drawing.Point(201, 12);
            this.m_rdbC10.Name = "m_rdbC10";
            this.m_rdbC10.Size = new System.Drawing.Size(72, 24);
            this.m_rdbC10.TabIndex = 29219;
            this.m_rdbC10.Text = "谵望";
            // 
            // m_rdbC9
            // 
            this.m_rdbC9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC9.Location = new System.Drawing.Point(115, 12);
            this.m_rdbC9.Name = "m_rdbC9";
            this.m_rdbC9.Size = new System.Drawing.Size(84, 24);
            this.m_rdbC9.TabIndex = 29218;
            this.m_rdbC9.Text = "麻醉状态";
            // 
            // m_rdbC8
            // 
            this.m_rdbC8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC8.Location = new System.Drawing.Point(60, 12);
            this.m_rdbC8.Name = "m_rdbC8";
            this.m_rdbC8.Size = new System.Drawing.Size(72, 24);
            this.m_rdbC8.TabIndex = 29217;
            this.m_rdbC8.Text = "嗜睡";
            // 
            // m_rdbC7
            // 
            this.m_rdbC7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC7.Location = new System.Drawing.Point(4, 12);
            this.m_rdbC7.Name = "m_rdbC7";
            this.m_rdbC7.Size = new System.Drawing.Size(64, 24);
            this.m_rdbC7.TabIndex = 29216;
            this.m_rdbC7.Text = "清醒";
            // 
            // m_lblC4
            // 
            this.m_lblC4.AutoSize = true;
            this.m_lblC4.Location = new System.Drawing.Point(5, 55);
            this.m_lblC4.Name = "m_lblC4";
            this.m_lblC4.Size = new System.Drawing.Size(49, 14);
            this.m_lblC4.TabIndex = 29248;
            this.m_lblC4.Text = "意识：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_rdbC6);
            this.groupBox5.Controls.Add(this.m_rdbC5);
            this.groupBox5.Location = new System.Drawing.Point(483, -2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(88, 40);
            this.groupBox5.TabIndex = 29247;
            this.groupBox5.TabStop = false;
            // 
            // m_rdbC6
            // 
            this.m_rdbC6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC6.Location = new System.Drawing.Point(46, 12);
            this.m_rdbC6.Name = "m_rdbC6";
            this.m_rdbC6.Size = new System.Drawing.Size(37, 24);
            this.m_rdbC6.TabIndex = 29217;
            this.m_rdbC6.Text = "差";
            // 
            // m_rdbC5
            // 
            this.m_rdbC5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC5.Location = new System.Drawing.Point(4, 12);
            this.m_rdbC5.Name = "m_rdbC5";
            this.m_rdbC5.Size = new System.Drawing.Size(41, 24);
            this.m_rdbC5.TabIndex = 29216;
            this.m_rdbC5.Text = "好";
            // 
            // m_lblC3
            // 
            this.m_lblC3.AutoSize = true;
            this.m_lblC3.Location = new System.Drawing.Point(413, 15);
            this.m_lblC3.Name = "m_lblC3";
            this.m_lblC3.Size = new System.Drawing.Size(77, 14);
            this.m_lblC3.TabIndex = 29246;
            this.m_lblC3.Text = "定力恢复：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_rdbC4);
            this.groupBox4.Controls.Add(this.m_rdbC3);
            this.groupBox4.Location = new System.Drawing.Point(301, -2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(101, 40);
            this.groupBox4.TabIndex = 29245;
            this.groupBox4.TabStop = false;
            // 
            // m_rdbC4
            // 
            this.m_rdbC4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC4.Location = new System.Drawing.Point(60, 12);
            this.m_rdbC4.Name = "m_rdbC4";
            this.m_rdbC4.Size = new System.Drawing.Size(41, 24);
            this.m_rdbC4.TabIndex = 29217;
            this.m_rdbC4.Text = "差";
            // 
            // m_rdbC3
            // 
            this.m_rdbC3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC3.Location = new System.Drawing.Point(4, 12);
            this.m_rdbC3.Name = "m_rdbC3";
            this.m_rdbC3.Size = new System.Drawing.Size(45, 24);
            this.m_rdbC3.TabIndex = 29216;
            this.m_rdbC3.Text = "好";
            // 
            // m_lblC2
            // 
            this.m_lblC2.AutoSize = true;
            this.m_lblC2.Location = new System.Drawing.Point(202, 15);
            this.m_lblC2.Name = "m_lblC2";
            this.m_lblC2.Size = new System.Drawing.Size(105, 14);
            this.m_lblC2.TabIndex = 29244;
            this.m_lblC2.Text = "咳嗽吞咽反射：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_rdbC2);
            this.groupBox3.Controls.Add(this.m_rdbC1);
            this.groupBox3.Location = new System.Drawing.Point(82, -2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 40);
            this.groupBox3.TabIndex = 29243;
            this.groupBox3.TabStop = false;
            // 
            // m_rdbC2
            // 
            this.m_rdbC2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC2.Location = new System.Drawing.Point(52, 12);
            this.m_rdbC2.Name = "m_rdbC2";
            this.m_rdbC2.Size = new System.Drawing.Size(50, 24);
            this.m_rdbC2.TabIndex = 29217;
            this.m_rdbC2.Text = "差";
            // 
            // m_rdbC1
            // 
            this.m_rdbC1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbC1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbC1.Name = "m_rdbC1";
            this.m_rdbC1.Size = new System.Drawing.Size(64, 24);
            this.m_rdbC1.TabIndex = 29216;
            this.m_rdbC1.Text = "好";
            // 
            // m_lblC1
            // 
            this.m_lblC1.AutoSize = true;
            this.m_lblC1.Location = new System.Drawing.Point(3, 14);
            this.m_lblC1.Name = "m_lblC1";
            this.m_lblC1.Size = new System.Drawing.Size(91, 14);
            this.m_lblC1.TabIndex = 29242;
            this.m_lblC1.Text = "肌肉恢复力：";
            // 
            // m_chkSum3
            // 
            this.m_chkSum3.AutoSize = true;
            this.m_chkSum3.Location = new System.Drawing.Point(3, 412);
            this.m_chkSum3.Name = "m_chkSum3";
            this.m_chkSum3.Size = new System.Drawing.Size(15, 14);
            this.m_chkSum3.TabIndex = 29272;
            this.m_chkSum3.UseVisualStyleBackColor = true;
            this.m_chkSum3.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_palSum8
            // 
            this.m_palSum8.BackColor = System.Drawing.SystemColors.Control;
            this.m_palSum8.Controls.Add(this.m_rdbF3);
            this.m_palSum8.Controls.Add(this.m_rdbF4);
            this.m_palSum8.Controls.Add(this.m_rdbF5);
            this.m_palSum8.Controls.Add(this.m_cboF1);
            this.m_palSum8.Controls.Add(this.m_btnLiqu);
            this.m_palSum8.Controls.Add(this.m_cboF2);
            this.m_palSum8.Controls.Add(this.m_dtpF2);
            this.m_palSum8.Controls.Add(this.label3);
            this.m_palSum8.Controls.Add(this.m_grbF1);
            this.m_palSum8.Controls.Add(this.m_lblF5_5);
            this.m_palSum8.Controls.Add(this.m_lblF5_3);
            this.m_palSum8.Controls.Add(this.m_lblF5_7);
            this.m_palSum8.Controls.Add(this.m_txtF6);
            this.m_palSum8.Controls.Add(this.m_lblF6);
            this.m_palSum8.Controls.Add(this.m_dtpF1);
            this.m_palSum8.Controls.Add(this.m_lblF5_8);
            this.m_palSum8.Controls.Add(this.m_txtF5);
            this.m_palSum8.Controls.Add(this.m_lblF5_6);
            this.m_palSum8.Controls.Add(this.m_txtF4);
            this.m_palSum8.Controls.Add(this.m_lblF5_4);
            this.m_palSum8.Controls.Add(this.m_txtF3);
            this.m_palSum8.Controls.Add(this.m_lblF5_2);
            this.m_palSum8.Controls.Add(this.m_txtF2);
            this.m_palSum8.Controls.Add(this.m_lblF5_1);
            this.m_palSum8.Controls.Add(this.m_lblF5);
            this.m_palSum8.Controls.Add(this.m_txtF1);
            this.m_palSum8.Controls.Add(this.m_lblF4);
            this.m_palSum8.Controls.Add(this.m_lblF3);
            this.m_palSum8.Enabled = false;
            this.m_palSum8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_palSum8.Location = new System.Drawing.Point(20, 180);
            this.m_palSum8.Name = "m_palSum8";
            this.m_palSum8.Size = new System.Drawing.Size(652, 167);
            this.m_palSum8.TabIndex = 29274;
            // 
            // m_cboF1
            // 
            this.m_cboF1.BorderColor = System.Drawing.Color.Black;
            this.m_cboF1.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboF1.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboF1.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboF1.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboF1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboF1.ListBackColor = System.Drawing.Color.White;
            this.m_cboF1.ListForeColor = System.Drawing.Color.Black;
            this.m_cboF1.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboF1.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboF1.Location = new System.Drawing.Point(95, 99);
            this.m_cboF1.m_BlnEnableItemEventMenu = true;
            this.m_cboF1.MaxLength = 32767;
            this.m_cboF1.Name = "ctlComboBox1";
            this.m_cboF1.SelectedIndex = -1;
            this.m_cboF1.SelectedItem = null;
            this.m_cboF1.SelectionStart = 0;
            this.m_cboF1.Size = new System.Drawing.Size(88, 23);
            this.m_cboF1.TabIndex = 29257;
            this.m_cboF1.TextBackColor = System.Drawing.Color.White;
            this.m_cboF1.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_btnLiqu
            // 
            this.m_btnLiqu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(202)))), ((int)(((byte)(53)))));
            this.m_btnLiqu.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnLiqu.ForeColor = System.Drawing.Color.White;
            this.m_btnLiqu.Location = new System.Drawing.Point(4, 39);
            this.m_btnLiqu.Name = "m_btnLiqu";
            this.m_btnLiqu.Size = new System.Drawing.Size(49, 29);
            this.m_btnLiqu.TabIndex = 29256;
            this.m_btnLiqu.Text = "药品";
            this.m_btnLiqu.UseVisualStyleBackColor = false;
            this.m_btnLiqu.Click += new System.EventHandler(this.m_btnLiqu_Click);
            // 
            // m_cboF2
            // 
            this.m_cboF2.BorderColor = System.Drawing.Color.Black;
            this.m_cboF2.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboF2.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboF2.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboF2.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboF2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboF2.ListBackColor = System.Drawing.Color.White;
            this.m_cboF2.ListForeColor = System.Drawing.Color.Black;
            this.m_cboF2.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboF2.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboF2.Location = new System.Drawing.Point(58, 42);
            this.m_cboF2.m_BlnEnableItemEventMenu = true;
            this.m_cboF2.MaxLength = 32767;
            this.m_cboF2.Name = "ctlComboBox2";
            this.m_cboF2.SelectedIndex = -1;
            this.m_cboF2.SelectedItem = null;
            this.m_cboF2.SelectionStart = 0;
            this.m_cboF2.Size = new System.Drawing.Size(570, 23);
            this.m_cboF2.TabIndex = 29255;
            this.m_cboF2.TextBackColor = System.Drawing.Color.White;
            this.m_cboF2.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_dtpF2
            // 
            this.m_dtpF2.CustomFormat = "MM-dd HH:mm";
            this.m_dtpF2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpF2.Location = new System.Drawing.Point(248, 70);
            this.m_dtpF2.Name = "m_dtpF2";
            this.m_dtpF2.Size = new System.Drawing.Size(112, 23);
            this.m_dtpF2.TabIndex = 29253;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(228, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 29252;
            this.label3.Text = "-";
            // 
            // m_rdbF5
            // 
            this.m_rdbF5.Enabled = false;
            this.m_rdbF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbF5.Location = new System.Drawing.Point(387, 13);
            this.m_rdbF5.Name = "m_rdbF5";
            this.m_rdbF5.Size = new System.Drawing.Size(89, 24);
            this.m_rdbF5.TabIndex = 125;
            this.m_rdbF5.Text = "周围神经";
            // 
            // m_rdbF4
            // 
            this.m_rdbF4.Enabled = false;
            this.m_rdbF4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbF4.Location = new System.Drawing.Point(315, 13);
            this.m_rdbF4.Name = "m_rdbF4";
            this.m_rdbF4.Size = new System.Drawing.Size(66, 24);
            this.m_rdbF4.TabIndex = 124;
            this.m_rdbF4.Text = "静脉";
            // 
            // m_rdbF3
            // 
            this.m_rdbF3.Enabled = false;
            this.m_rdbF3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbF3.Location = new System.Drawing.Point(223, 14);
            this.m_rdbF3.Name = "m_rdbF3";
            this.m_rdbF3.Size = new System.Drawing.Size(68, 24);
            this.m_rdbF3.TabIndex = 123;
            this.m_rdbF3.Text = "硬膜外";
            // 
            // m_grbF1
            // 
            this.m_grbF1.Controls.Add(this.m_rdbF2);
            this.m_grbF1.Controls.Add(this.m_rdbF1);
            this.m_grbF1.Location = new System.Drawing.Point(102, 1);
            this.m_grbF1.Name = "m_grbF1";
            this.m_grbF1.Size = new System.Drawing.Size(115, 37);
            this.m_grbF1.TabIndex = 29251;
            this.m_grbF1.TabStop = false;
            // 
            // m_rdbF2
            // 
            this.m_rdbF2.Enabled = false;
            this.m_rdbF2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbF2.Location = new System.Drawing.Point(54, 12);
            this.m_rdbF2.Name = "m_rdbF2";
            this.m_rdbF2.Size = new System.Drawing.Size(55, 24);
            this.m_rdbF2.TabIndex = 94;
            this.m_rdbF2.Text = "有。";
            // 
            // m_rdbF1
            // 
            this.m_rdbF1.Enabled = false;
            this.m_rdbF1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbF1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbF1.Name = "m_rdbF1";
            this.m_rdbF1.Size = new System.Drawing.Size(44, 24);
            this.m_rdbF1.TabIndex = 93;
            this.m_rdbF1.Text = "无";
            // 
            // m_lblF5_5
            // 
            this.m_lblF5_5.AutoSize = true;
            this.m_lblF5_5.Location = new System.Drawing.Point(425, 100);
            this.m_lblF5_5.Name = "m_lblF5_5";
            this.m_lblF5_5.Size = new System.Drawing.Size(42, 14);
            this.m_lblF5_5.TabIndex = 29249;
            this.m_lblF5_5.Text = "ml/次";
            // 
            // m_lblF5_3
            // 
            this.m_lblF5_3.AutoSize = true;
            this.m_lblF5_3.Location = new System.Drawing.Point(287, 101);
            this.m_lblF5_3.Name = "m_lblF5_3";
            this.m_lblF5_3.Size = new System.Drawing.Size(35, 14);
            this.m_lblF5_3.TabIndex = 29248;
            this.m_lblF5_3.Text = "ml/h";
            // 
            // m_lblF5_7
            // 
            this.m_lblF5_7.AutoSize = true;
            this.m_lblF5_7.Location = new System.Drawing.Point(581, 100);
            this.m_lblF5_7.Name = "m_lblF5_7";
            this.m_lblF5_7.Size = new System.Drawing.Size(28, 14);
            this.m_lblF5_7.TabIndex = 29247;
            this.m_lblF5_7.Text = "min";
            // 
            // m_txtF6
            // 
            this.m_txtF6.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF6.Location = new System.Drawing.Point(46, 126);
            this.m_txtF6.Name = "m_txtF6";
            this.m_txtF6.Size = new System.Drawing.Size(591, 26);
            this.m_txtF6.TabIndex = 29245;
            // 
            // m_lblF6
            // 
            this.m_lblF6.AutoSize = true;
            this.m_lblF6.Location = new System.Drawing.Point(6, 133);
            this.m_lblF6.Name = "m_lblF6";
            this.m_lblF6.Size = new System.Drawing.Size(49, 14);
            this.m_lblF6.TabIndex = 29246;
            this.m_lblF6.Text = "备注：";
            // 
            // m_dtpF1
            // 
            this.m_dtpF1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpF1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpF1.Location = new System.Drawing.Point(75, 70);
            this.m_dtpF1.Name = "m_dtpF1";
            this.m_dtpF1.Size = new System.Drawing.Size(148, 23);
            this.m_dtpF1.TabIndex = 29244;
            // 
            // m_lblF5_8
            // 
            this.m_lblF5_8.AutoSize = true;
            this.m_lblF5_8.Location = new System.Drawing.Point(6, 78);
            this.m_lblF5_8.Name = "m_lblF5_8";
            this.m_lblF5_8.Size = new System.Drawing.Size(77, 14);
            this.m_lblF5_8.TabIndex = 29243;
            this.m_lblF5_8.Text = "镇痛时间：";
            // 
            // m_txtF5
            // 
            this.m_txtF5.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF5.Location = new System.Drawing.Point(536, 94);
            this.m_txtF5.Name = "m_txtF5";
            this.m_txtF5.Size = new System.Drawing.Size(42, 26);
            this.m_txtF5.TabIndex = 29241;
            // 
            // m_lblF5_6
            // 
            this.m_lblF5_6.AutoSize = true;
            this.m_lblF5_6.Location = new System.Drawing.Point(455, 101);
            this.m_lblF5_6.Name = "m_lblF5_6";
            this.m_lblF5_6.Size = new System.Drawing.Size(91, 14);
            this.m_lblF5_6.TabIndex = 29242;
            this.m_lblF5_6.Text = "，锁定时间：";
            // 
            // m_txtF4
            // 
            this.m_txtF4.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF4.Location = new System.Drawing.Point(378, 95);
            this.m_txtF4.Name = "m_txtF4";
            this.m_txtF4.Size = new System.Drawing.Size(46, 26);
            this.m_txtF4.TabIndex = 29239;
            // 
            // m_lblF5_4
            // 
            this.m_lblF5_4.AutoSize = true;
            this.m_lblF5_4.Location = new System.Drawing.Point(313, 102);
            this.m_lblF5_4.Name = "m_lblF5_4";
            this.m_lblF5_4.Size = new System.Drawing.Size(77, 14);
            this.m_lblF5_4.TabIndex = 29240;
            this.m_lblF5_4.Text = "，追加量：";
            // 
            // m_txtF3
            // 
            this.m_txtF3.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF3.Location = new System.Drawing.Point(240, 96);
            this.m_txtF3.Name = "m_txtF3";
            this.m_txtF3.Size = new System.Drawing.Size(47, 26);
            this.m_txtF3.TabIndex = 29237;
            // 
            // m_lblF5_2
            // 
            this.m_lblF5_2.AutoSize = true;
            this.m_lblF5_2.Location = new System.Drawing.Point(176, 102);
            this.m_lblF5_2.Name = "m_lblF5_2";
            this.m_lblF5_2.Size = new System.Drawing.Size(77, 14);
            this.m_lblF5_2.TabIndex = 29238;
            this.m_lblF5_2.Text = "，持续量：";
            // 
            // m_txtF2
            // 
            this.m_txtF2.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF2.Location = new System.Drawing.Point(97, 97);
            this.m_txtF2.Name = "m_txtF2";
            this.m_txtF2.Size = new System.Drawing.Size(79, 26);
            this.m_txtF2.TabIndex = 29235;
            this.m_txtF2.Visible = false;
            // 
            // m_lblF5_1
            // 
            this.m_lblF5_1.AutoSize = true;
            this.m_lblF5_1.Location = new System.Drawing.Point(52, 102);
            this.m_lblF5_1.Name = "m_lblF5_1";
            this.m_lblF5_1.Size = new System.Drawing.Size(49, 14);
            this.m_lblF5_1.TabIndex = 29236;
            this.m_lblF5_1.Text = "首量：";
            // 
            // m_lblF5
            // 
            this.m_lblF5.AutoSize = true;
            this.m_lblF5.Location = new System.Drawing.Point(6, 103);
            this.m_lblF5.Name = "m_lblF5";
            this.m_lblF5.Size = new System.Drawing.Size(49, 14);
            this.m_lblF5.TabIndex = 29226;
            this.m_lblF5.Text = "用法：";
            // 
            // m_txtF1
            // 
            this.m_txtF1.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtF1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtF1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtF1.Location = new System.Drawing.Point(62, 41);
            this.m_txtF1.Name = "m_txtF1";
            this.m_txtF1.Size = new System.Drawing.Size(516, 26);
            this.m_txtF1.TabIndex = 127;
            this.m_txtF1.Visible = false;
            // 
            // m_lblF4
            // 
            this.m_lblF4.AutoSize = true;
            this.m_lblF4.Location = new System.Drawing.Point(7, 48);
            this.m_lblF4.Name = "m_lblF4";
            this.m_lblF4.Size = new System.Drawing.Size(49, 14);
            this.m_lblF4.TabIndex = 29225;
            this.m_lblF4.Text = "药品：";
            // 
            // m_lblF3
            // 
            this.m_lblF3.AutoSize = true;
            this.m_lblF3.Location = new System.Drawing.Point(6, 16);
            this.m_lblF3.Name = "m_lblF3";
            this.m_lblF3.Size = new System.Drawing.Size(105, 14);
            this.m_lblF3.TabIndex = 1;
            this.m_lblF3.Text = "病人自控镇痛：";
            // 
            // m_chkSum8
            // 
            this.m_chkSum8.Location = new System.Drawing.Point(3, 244);
            this.m_chkSum8.Name = "m_chkSum8";
            this.m_chkSum8.Size = new System.Drawing.Size(18, 24);
            this.m_chkSum8.TabIndex = 29273;
            this.m_chkSum8.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(11, 341);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(660, 8);
            this.groupBox9.TabIndex = 29271;
            this.groupBox9.TabStop = false;
            // 
            // m_chkSum9
            // 
            this.m_chkSum9.AutoSize = true;
            this.m_chkSum9.Location = new System.Drawing.Point(2, 503);
            this.m_chkSum9.Name = "m_chkSum9";
            this.m_chkSum9.Size = new System.Drawing.Size(15, 14);
            this.m_chkSum9.TabIndex = 29275;
            this.m_chkSum9.UseVisualStyleBackColor = true;
            this.m_chkSum9.CheckedChanged += new System.EventHandler(this.m_rdbPublicSum_CheckedChanged);
            // 
            // m_palSum9
            // 
            this.m_palSum9.Controls.Add(this.m_lblScor2);
            this.m_palSum9.Controls.Add(this.m_txtG1);
            this.m_palSum9.Controls.Add(this.m_lblScor1);
            this.m_palSum9.Enabled = false;
            this.m_palSum9.Location = new System.Drawing.Point(19, 489);
            this.m_palSum9.Name = "m_palSum9";
            this.m_palSum9.Size = new System.Drawing.Size(224, 37);
            this.m_palSum9.TabIndex = 29276;
            // 
            // m_lblScor2
            // 
            this.m_lblScor2.AutoSize = true;
            this.m_lblScor2.Location = new System.Drawing.Point(143, 14);
            this.m_lblScor2.Name = "m_lblScor2";
            this.m_lblScor2.Size = new System.Drawing.Size(21, 14);
            this.m_lblScor2.TabIndex = 29253;
            this.m_lblScor2.Text = "分";
            // 
            // m_txtG1
            // 
            this.m_txtG1.Location = new System.Drawing.Point(73, 8);
            this.m_txtG1.Name = "m_txtG1";
            this.m_txtG1.Size = new System.Drawing.Size(64, 23);
            this.m_txtG1.TabIndex = 29252;
            // 
            // m_lblScor1
            // 
            this.m_lblScor1.AutoSize = true;
            this.m_lblScor1.Location = new System.Drawing.Point(3, 13);
            this.m_lblScor1.Name = "m_lblScor1";
            this.m_lblScor1.Size = new System.Drawing.Size(77, 14);
            this.m_lblScor1.TabIndex = 29251;
            this.m_lblScor1.Text = "苏醒评分：";
            // 
            // frmOperationAnaLeave
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(683, 557);
            this.Controls.Add(this.m_palSum9);
            this.Controls.Add(this.m_chkSum9);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.m_palSum8);
            this.Controls.Add(this.m_chkSum8);
            this.Controls.Add(this.m_chkSum3);
            this.Controls.Add(this.m_palSum3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_chkSum2);
            this.Controls.Add(this.m_chkSum1);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.groupBox18);
            this.Controls.Add(this.m_palSum2);
            this.Controls.Add(this.m_palSum1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperationAnaLeave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "离手术室时";
            this.Load += new System.EventHandler(this.frmOperationAnaLeave_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOperationAnaLeave_KeyDown);
            this.m_palSum2.ResumeLayout(false);
            this.m_palSum2.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.m_palSum1.ResumeLayout(false);
            this.m_palSum1.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.m_palSum3.ResumeLayout(false);
            this.m_palSum3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.m_palSum8.ResumeLayout(false);
            this.m_palSum8.PerformLayout();
            this.m_grbF1.ResumeLayout(false);
            this.m_palSum9.ResumeLayout(false);
            this.m_palSum9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
