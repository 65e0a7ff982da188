namespace jalmeDor.Emr.AssistantTool.Gui
{
    partial class frmCertificateDeaths
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCertificateDeaths));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_txtDeathTime5 = new System.Windows.Forms.TextBox();
            this.m_txtDeathTime4 = new System.Windows.Forms.TextBox();
            this.m_txtDeathTime3 = new System.Windows.Forms.TextBox();
            this.m_txtDeathTime2 = new System.Windows.Forms.TextBox();
            this.m_txtDeathTime1 = new System.Windows.Forms.TextBox();
            this.m_txtICDCode5 = new System.Windows.Forms.TextBox();
            this.m_txtICDCode4 = new System.Windows.Forms.TextBox();
            this.m_txtICDCode3 = new System.Windows.Forms.TextBox();
            this.m_txtICDCode2 = new System.Windows.Forms.TextBox();
            this.m_txtICDCode1 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.m_txtICDName5 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.m_txtICDName4 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.m_txtICDName3 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.m_txtICDName2 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.m_txtICDName1 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.m_txtRelationAddress = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.m_txtRelationPhone = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.m_txtRelationMan = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_radDeathAddress5 = new System.Windows.Forms.RadioButton();
            this.m_radDeathAddress6 = new System.Windows.Forms.RadioButton();
            this.m_radDeathAddress4 = new System.Windows.Forms.RadioButton();
            this.m_radDeathAddress3 = new System.Windows.Forms.RadioButton();
            this.m_radDeathAddress2 = new System.Windows.Forms.RadioButton();
            this.m_radDeathAddress1 = new System.Windows.Forms.RadioButton();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.m_dtpDeath = new System.Windows.Forms.DateTimePicker();
            this.label30 = new System.Windows.Forms.Label();
            this.m_dtpBorn = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.m_txtCompany = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_radCulture5 = new System.Windows.Forms.RadioButton();
            this.m_radCulture4 = new System.Windows.Forms.RadioButton();
            this.m_radCulture3 = new System.Windows.Forms.RadioButton();
            this.m_radCulture2 = new System.Windows.Forms.RadioButton();
            this.m_radCulture1 = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_radMarrage5 = new System.Windows.Forms.RadioButton();
            this.m_radMarrage4 = new System.Windows.Forms.RadioButton();
            this.m_radMarrage3 = new System.Windows.Forms.RadioButton();
            this.m_radMarrage2 = new System.Windows.Forms.RadioButton();
            this.m_radMarrage1 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtNowHome = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtSourceHome = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txtID = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.m_txtOcception = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.m_txtRace = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_radFemale5 = new System.Windows.Forms.RadioButton();
            this.m_radFemale4 = new System.Windows.Forms.RadioButton();
            this.m_radFemale3 = new System.Windows.Forms.RadioButton();
            this.m_radFemale2 = new System.Windows.Forms.RadioButton();
            this.m_radFemale1 = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_radSex3 = new System.Windows.Forms.RadioButton();
            this.m_radSex2 = new System.Windows.Forms.RadioButton();
            this.m_radSex1 = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.m_txtDeathName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_txtDiseaseSource = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.lsvSign = new System.Windows.Forms.TextBox();
            this.m_cmdPrint = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_dptDC7 = new System.Windows.Forms.DateTimePicker();
            this.label76 = new System.Windows.Forms.Label();
            this.m_txtDCRecord6 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.m_txtDCRecord5 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.m_txtDCRecord4 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.m_txtDCRecord3 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.m_txtDCRecord2 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.m_txtDCRecord1 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.m_lsvIntakeInfo = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_cmsDeleteIntake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiDeleteIntake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdAddIntake = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.m_dtpWriteReport = new System.Windows.Forms.DateTimePicker();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.m_cmdEmployeeSign = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_radDigonseej7 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej6 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej5 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej4 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej3 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej2 = new System.Windows.Forms.RadioButton();
            this.m_radDigonseej1 = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.m_txtICDCode6 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.m_txtICDName6 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.m_txtInHjalririaID = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_radDigonsedw7 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw6 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw5 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw4 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw3 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw2 = new System.Windows.Forms.RadioButton();
            this.m_radDigonsedw1 = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.m_printPreViewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.m_printDocument = new System.Drawing.Printing.PrintDocument();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_cmsDeleteIntake.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(813, 37);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(329, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 14);
            this.label1.TabIndex = 10000180;
            this.label1.Text = "居民死亡医学证明书";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 51);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(813, 616);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.m_txtDeathTime5);
            this.tabPage2.Controls.Add(this.m_txtDeathTime4);
            this.tabPage2.Controls.Add(this.m_txtDeathTime3);
            this.tabPage2.Controls.Add(this.m_txtDeathTime2);
            this.tabPage2.Controls.Add(this.m_txtDeathTime1);
            this.tabPage2.Controls.Add(this.m_txtICDCode5);
            this.tabPage2.Controls.Add(this.m_txtICDCode4);
            this.tabPage2.Controls.Add(this.m_txtICDCode3);
            this.tabPage2.Controls.Add(this.m_txtICDCode2);
            this.tabPage2.Controls.Add(this.m_txtICDCode1);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.m_txtICDName5);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.m_txtICDName4);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.m_txtICDName3);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.m_txtICDName2);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.m_txtICDName1);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.m_txtRelationAddress);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.m_txtRelationPhone);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.m_txtRelationMan);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.m_txtAge);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.m_dtpDeath);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.m_dtpBorn);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.m_txtCompany);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.m_txtNowHome);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.m_txtSourceHome);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.m_txtID);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.m_txtOcception);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.m_txtRace);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.m_txtDeathName);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(805, 591);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "第一页";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // m_txtDeathTime5
            // 
            this.m_txtDeathTime5.Location = new System.Drawing.Point(645, 552);
            this.m_txtDeathTime5.Name = "m_txtDeathTime5";
            this.m_txtDeathTime5.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathTime5.TabIndex = 10000179;
            // 
            // m_txtDeathTime4
            // 
            this.m_txtDeathTime4.Location = new System.Drawing.Point(645, 527);
            this.m_txtDeathTime4.Name = "m_txtDeathTime4";
            this.m_txtDeathTime4.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathTime4.TabIndex = 10000178;
            // 
            // m_txtDeathTime3
            // 
            this.m_txtDeathTime3.Location = new System.Drawing.Point(645, 501);
            this.m_txtDeathTime3.Name = "m_txtDeathTime3";
            this.m_txtDeathTime3.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathTime3.TabIndex = 10000177;
            // 
            // m_txtDeathTime2
            // 
            this.m_txtDeathTime2.Location = new System.Drawing.Point(645, 475);
            this.m_txtDeathTime2.Name = "m_txtDeathTime2";
            this.m_txtDeathTime2.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathTime2.TabIndex = 10000176;
            // 
            // m_txtDeathTime1
            // 
            this.m_txtDeathTime1.Location = new System.Drawing.Point(645, 450);
            this.m_txtDeathTime1.Name = "m_txtDeathTime1";
            this.m_txtDeathTime1.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathTime1.TabIndex = 10000175;
            // 
            // m_txtICDCode5
            // 
            this.m_txtICDCode5.Location = new System.Drawing.Point(550, 552);
            this.m_txtICDCode5.Name = "m_txtICDCode5";
            this.m_txtICDCode5.Size = new System.Drawing.Size(79, 21);
            this.m_txtICDCode5.TabIndex = 10000174;
            // 
            // m_txtICDCode4
            // 
            this.m_txtICDCode4.Location = new System.Drawing.Point(491, 527);
            this.m_txtICDCode4.Name = "m_txtICDCode4";
            this.m_txtICDCode4.Size = new System.Drawing.Size(139, 21);
            this.m_txtICDCode4.TabIndex = 10000173;
            // 
            // m_txtICDCode3
            // 
            this.m_txtICDCode3.Location = new System.Drawing.Point(490, 501);
            this.m_txtICDCode3.Name = "m_txtICDCode3";
            this.m_txtICDCode3.Size = new System.Drawing.Size(139, 21);
            this.m_txtICDCode3.TabIndex = 10000172;
            // 
            // m_txtICDCode2
            // 
            this.m_txtICDCode2.Location = new System.Drawing.Point(490, 475);
            this.m_txtICDCode2.Name = "m_txtICDCode2";
            this.m_txtICDCode2.Size = new System.Drawing.Size(139, 21);
            this.m_txtICDCode2.TabIndex = 10000171;
            // 
            // m_txtICDCode1
            // 
            this.m_txtICDCode1.Location = new System.Drawing.Point(490, 450);
            this.m_txtICDCode1.Name = "m_txtICDCode1";
            this.m_txtICDCode1.Size = new System.Drawing.Size(139, 21);
            this.m_txtICDCode1.TabIndex = 10000170;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(536, 432);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(47, 12);
            this.label49.TabIndex = 10000169;
            this.label49.Text = "ICD编码";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(652, 432);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(125, 12);
            this.label48.TabIndex = 10000168;
            this.label48.Text = "发病到死亡的时间间隔";
            // 
            // m_txtICDName5
            // 
            this.m_txtICDName5.Location = new System.Drawing.Point(387, 552);
            this.m_txtICDName5.Name = "m_txtICDName5";
            this.m_txtICDName5.Size = new System.Drawing.Size(157, 21);
            this.m_txtICDName5.TabIndex = 10000167;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(18, 557);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(365, 12);
            this.label47.TabIndex = 10000166;
            this.label47.Text = "Ⅱ* 其它疾病诊断(促进死亡，但与导致死亡无关的其它重要情况)：";
            // 
            // m_txtICDName4
            // 
            this.m_txtICDName4.Location = new System.Drawing.Point(201, 526);
            this.m_txtICDName4.Name = "m_txtICDName4";
            this.m_txtICDName4.Size = new System.Drawing.Size(275, 21);
            this.m_txtICDName4.TabIndex = 10000165;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(38, 530);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(161, 12);
            this.label46.TabIndex = 10000164;
            this.label46.Text = "（d）引起(c)的疾病或情况：";
            // 
            // m_txtICDName3
            // 
            this.m_txtICDName3.Location = new System.Drawing.Point(201, 500);
            this.m_txtICDName3.Name = "m_txtICDName3";
            this.m_txtICDName3.Size = new System.Drawing.Size(275, 21);
            this.m_txtICDName3.TabIndex = 10000163;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(38, 504);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(161, 12);
            this.label45.TabIndex = 10000162;
            this.label45.Text = "（c）引起(b)的疾病或情况：";
            // 
            // m_txtICDName2
            // 
            this.m_txtICDName2.Location = new System.Drawing.Point(201, 474);
            this.m_txtICDName2.Name = "m_txtICDName2";
            this.m_txtICDName2.Size = new System.Drawing.Size(275, 21);
            this.m_txtICDName2.TabIndex = 10000161;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(38, 477);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(161, 12);
            this.label44.TabIndex = 10000160;
            this.label44.Text = "（b）引起(a)的疾病或情况：";
            // 
            // m_txtICDName1
            // 
            this.m_txtICDName1.Location = new System.Drawing.Point(245, 449);
            this.m_txtICDName1.Name = "m_txtICDName1";
            this.m_txtICDName1.Size = new System.Drawing.Size(231, 21);
            this.m_txtICDName1.TabIndex = 10000159;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 452);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(209, 12);
            this.label43.TabIndex = 10000158;
            this.label43.Text = "Ⅰ*（a）直接导致死亡的疾病或情况：";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(27, 432);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(305, 12);
            this.label42.TabIndex = 10000157;
            this.label42.Text = "致死的主要疾病诊断(请填写具体病名，勿填症状体征)：";
            // 
            // m_txtRelationAddress
            // 
            this.m_txtRelationAddress.Location = new System.Drawing.Point(157, 400);
            this.m_txtRelationAddress.Name = "m_txtRelationAddress";
            this.m_txtRelationAddress.Size = new System.Drawing.Size(609, 21);
            this.m_txtRelationAddress.TabIndex = 10000156;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(27, 405);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(125, 12);
            this.label41.TabIndex = 10000155;
            this.label41.Text = "家属住址或工作单位：";
            // 
            // m_txtRelationPhone
            // 
            this.m_txtRelationPhone.Location = new System.Drawing.Point(387, 372);
            this.m_txtRelationPhone.Name = "m_txtRelationPhone";
            this.m_txtRelationPhone.Size = new System.Drawing.Size(139, 21);
            this.m_txtRelationPhone.TabIndex = 10000154;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(318, 377);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(65, 12);
            this.label40.TabIndex = 10000153;
            this.label40.Text = "联系电话：";
            // 
            // m_txtRelationMan
            // 
            this.m_txtRelationMan.Location = new System.Drawing.Point(157, 372);
            this.m_txtRelationMan.Name = "m_txtRelationMan";
            this.m_txtRelationMan.Size = new System.Drawing.Size(139, 21);
            this.m_txtRelationMan.TabIndex = 10000152;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(26, 377);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(125, 12);
            this.label39.TabIndex = 10000151;
            this.label39.Text = "可以联系的家属姓名：";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_radDeathAddress5);
            this.panel6.Controls.Add(this.m_radDeathAddress6);
            this.panel6.Controls.Add(this.m_radDeathAddress4);
            this.panel6.Controls.Add(this.m_radDeathAddress3);
            this.panel6.Controls.Add(this.m_radDeathAddress2);
            this.panel6.Controls.Add(this.m_radDeathAddress1);
            this.panel6.Location = new System.Drawing.Point(97, 341);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(670, 24);
            this.panel6.TabIndex = 20;
            // 
            // m_radDeathAddress5
            // 
            this.m_radDeathAddress5.AutoSize = true;
            this.m_radDeathAddress5.Location = new System.Drawing.Point(304, 4);
            this.m_radDeathAddress5.Name = "m_radDeathAddress5";
            this.m_radDeathAddress5.Size = new System.Drawing.Size(83, 16);
            this.m_radDeathAddress5.TabIndex = 5;
            this.m_radDeathAddress5.TabStop = true;
            this.m_radDeathAddress5.Text = "外地及其它";
            this.m_radDeathAddress5.UseVisualStyleBackColor = true;
            // 
            // m_radDeathAddress6
            // 
            this.m_radDeathAddress6.AutoSize = true;
            this.m_radDeathAddress6.Location = new System.Drawing.Point(393, 4);
            this.m_radDeathAddress6.Name = "m_radDeathAddress6";
            this.m_radDeathAddress6.Size = new System.Drawing.Size(47, 16);
            this.m_radDeathAddress6.TabIndex = 4;
            this.m_radDeathAddress6.TabStop = true;
            this.m_radDeathAddress6.Text = "不详";
            this.m_radDeathAddress6.UseVisualStyleBackColor = true;
            // 
            // m_radDeathAddress4
            // 
            this.m_radDeathAddress4.AutoSize = true;
            this.m_radDeathAddress4.Location = new System.Drawing.Point(211, 4);
            this.m_radDeathAddress4.Name = "m_radDeathAddress4";
            this.m_radDeathAddress4.Size = new System.Drawing.Size(83, 16);
            this.m_radDeathAddress4.TabIndex = 3;
            this.m_radDeathAddress4.TabStop = true;
            this.m_radDeathAddress4.Text = "赴医院途中";
            this.m_radDeathAddress4.UseVisualStyleBackColor = true;
            // 
            // m_radDeathAddress3
            // 
            this.m_radDeathAddress3.AutoSize = true;
            this.m_radDeathAddress3.Location = new System.Drawing.Point(154, 4);
            this.m_radDeathAddress3.Name = "m_radDeathAddress3";
            this.m_radDeathAddress3.Size = new System.Drawing.Size(47, 16);
            this.m_radDeathAddress3.TabIndex = 2;
            this.m_radDeathAddress3.TabStop = true;
            this.m_radDeathAddress3.Text = "家中";
            this.m_radDeathAddress3.UseVisualStyleBackColor = true;
            // 
            // m_radDeathAddress2
            // 
            this.m_radDeathAddress2.AutoSize = true;
            this.m_radDeathAddress2.Location = new System.Drawing.Point(86, 4);
            this.m_radDeathAddress2.Name = "m_radDeathAddress2";
            this.m_radDeathAddress2.Size = new System.Drawing.Size(59, 16);
            this.m_radDeathAddress2.TabIndex = 1;
            this.m_radDeathAddress2.TabStop = true;
            this.m_radDeathAddress2.Text = "急诊室";
            this.m_radDeathAddress2.UseVisualStyleBackColor = true;
            // 
            // m_radDeathAddress1
            // 
            this.m_radDeathAddress1.AutoSize = true;
            this.m_radDeathAddress1.Location = new System.Drawing.Point(4, 4);
            this.m_radDeathAddress1.Name = "m_radDeathAddress1";
            this.m_radDeathAddress1.Size = new System.Drawing.Size(71, 16);
            this.m_radDeathAddress1.TabIndex = 0;
            this.m_radDeathAddress1.TabStop = true;
            this.m_radDeathAddress1.Text = "医院病房";
            this.m_radDeathAddress1.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(26, 347);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 19;
            this.label38.Text = "死亡地点：";
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Gray;
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Location = new System.Drawing.Point(14, 368);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(779, 1);
            this.label37.TabIndex = 10000150;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Gray;
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label36.Location = new System.Drawing.Point(14, 425);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(779, 1);
            this.label36.TabIndex = 10000149;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Gray;
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label35.Location = new System.Drawing.Point(635, 426);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(1, 152);
            this.label35.TabIndex = 10000148;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Gray;
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label34.Location = new System.Drawing.Point(482, 426);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(1, 124);
            this.label34.TabIndex = 10000147;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Gray;
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label33.Location = new System.Drawing.Point(14, 396);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(779, 1);
            this.label33.TabIndex = 10000146;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Gray;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label32.Location = new System.Drawing.Point(14, 337);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(779, 1);
            this.label32.TabIndex = 10000145;
            // 
            // m_txtAge
            // 
            this.m_txtAge.Location = new System.Drawing.Point(95, 313);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.Size = new System.Drawing.Size(139, 21);
            this.m_txtAge.TabIndex = 10000144;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(26, 318);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 10000143;
            this.label31.Text = "实足年龄：";
            // 
            // m_dtpDeath
            // 
            this.m_dtpDeath.Location = new System.Drawing.Point(307, 284);
            this.m_dtpDeath.Name = "m_dtpDeath";
            this.m_dtpDeath.Size = new System.Drawing.Size(122, 21);
            this.m_dtpDeath.TabIndex = 10000142;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(238, 289);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 10000141;
            this.label30.Text = "死亡时间：";
            // 
            // m_dtpBorn
            // 
            this.m_dtpBorn.Location = new System.Drawing.Point(95, 284);
            this.m_dtpBorn.Name = "m_dtpBorn";
            this.m_dtpBorn.Size = new System.Drawing.Size(122, 21);
            this.m_dtpBorn.TabIndex = 10000140;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(25, 288);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 29;
            this.label29.Text = "出生日期：";
            // 
            // m_txtCompany
            // 
            this.m_txtCompany.Location = new System.Drawing.Point(117, 255);
            this.m_txtCompany.Name = "m_txtCompany";
            this.m_txtCompany.Size = new System.Drawing.Size(649, 21);
            this.m_txtCompany.TabIndex = 28;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(24, 260);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 12);
            this.label28.TabIndex = 27;
            this.label28.Text = "生前工作单位：";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_radCulture5);
            this.panel5.Controls.Add(this.m_radCulture4);
            this.panel5.Controls.Add(this.m_radCulture3);
            this.panel5.Controls.Add(this.m_radCulture2);
            this.panel5.Controls.Add(this.m_radCulture1);
            this.panel5.Location = new System.Drawing.Point(96, 224);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(670, 24);
            this.panel5.TabIndex = 18;
            // 
            // m_radCulture5
            // 
            this.m_radCulture5.AutoSize = true;
            this.m_radCulture5.Location = new System.Drawing.Point(321, 4);
            this.m_radCulture5.Name = "m_radCulture5";
            this.m_radCulture5.Size = new System.Drawing.Size(47, 16);
            this.m_radCulture5.TabIndex = 4;
            this.m_radCulture5.TabStop = true;
            this.m_radCulture5.Text = "不详";
            this.m_radCulture5.UseVisualStyleBackColor = true;
            // 
            // m_radCulture4
            // 
            this.m_radCulture4.AutoSize = true;
            this.m_radCulture4.Location = new System.Drawing.Point(214, 4);
            this.m_radCulture4.Name = "m_radCulture4";
            this.m_radCulture4.Size = new System.Drawing.Size(95, 16);
            this.m_radCulture4.TabIndex = 3;
            this.m_radCulture4.TabStop = true;
            this.m_radCulture4.Text = "文盲或半文盲";
            this.m_radCulture4.UseVisualStyleBackColor = true;
            // 
            // m_radCulture3
            // 
            this.m_radCulture3.AutoSize = true;
            this.m_radCulture3.Location = new System.Drawing.Point(154, 4);
            this.m_radCulture3.Name = "m_radCulture3";
            this.m_radCulture3.Size = new System.Drawing.Size(47, 16);
            this.m_radCulture3.TabIndex = 2;
            this.m_radCulture3.TabStop = true;
            this.m_radCulture3.Text = "小学";
            this.m_radCulture3.UseVisualStyleBackColor = true;
            // 
            // m_radCulture2
            // 
            this.m_radCulture2.AutoSize = true;
            this.m_radCulture2.Location = new System.Drawing.Point(96, 4);
            this.m_radCulture2.Name = "m_radCulture2";
            this.m_radCulture2.Size = new System.Drawing.Size(47, 16);
            this.m_radCulture2.TabIndex = 1;
            this.m_radCulture2.TabStop = true;
            this.m_radCulture2.Text = "中学";
            this.m_radCulture2.UseVisualStyleBackColor = true;
            // 
            // m_radCulture1
            // 
            this.m_radCulture1.AutoSize = true;
            this.m_radCulture1.Location = new System.Drawing.Point(4, 4);
            this.m_radCulture1.Name = "m_radCulture1";
            this.m_radCulture1.Size = new System.Drawing.Size(83, 16);
            this.m_radCulture1.TabIndex = 0;
            this.m_radCulture1.TabStop = true;
            this.m_radCulture1.Text = "大学及以上";
            this.m_radCulture1.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(25, 230);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 17;
            this.label27.Text = "文化程度：";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_radMarrage5);
            this.panel4.Controls.Add(this.m_radMarrage4);
            this.panel4.Controls.Add(this.m_radMarrage3);
            this.panel4.Controls.Add(this.m_radMarrage2);
            this.panel4.Controls.Add(this.m_radMarrage1);
            this.panel4.Location = new System.Drawing.Point(96, 192);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(670, 24);
            this.panel4.TabIndex = 16;
            // 
            // m_radMarrage5
            // 
            this.m_radMarrage5.AutoSize = true;
            this.m_radMarrage5.Location = new System.Drawing.Point(245, 4);
            this.m_radMarrage5.Name = "m_radMarrage5";
            this.m_radMarrage5.Size = new System.Drawing.Size(47, 16);
            this.m_radMarrage5.TabIndex = 4;
            this.m_radMarrage5.TabStop = true;
            this.m_radMarrage5.Text = "不详";
            this.m_radMarrage5.UseVisualStyleBackColor = true;
            // 
            // m_radMarrage4
            // 
            this.m_radMarrage4.AutoSize = true;
            this.m_radMarrage4.Location = new System.Drawing.Point(186, 4);
            this.m_radMarrage4.Name = "m_radMarrage4";
            this.m_radMarrage4.Size = new System.Drawing.Size(47, 16);
            this.m_radMarrage4.TabIndex = 3;
            this.m_radMarrage4.TabStop = true;
            this.m_radMarrage4.Text = "离婚";
            this.m_radMarrage4.UseVisualStyleBackColor = true;
            // 
            // m_radMarrage3
            // 
            this.m_radMarrage3.AutoSize = true;
            this.m_radMarrage3.Location = new System.Drawing.Point(126, 4);
            this.m_radMarrage3.Name = "m_radMarrage3";
            this.m_radMarrage3.Size = new System.Drawing.Size(47, 16);
            this.m_radMarrage3.TabIndex = 2;
            this.m_radMarrage3.TabStop = true;
            this.m_radMarrage3.Text = "丧偶";
            this.m_radMarrage3.UseVisualStyleBackColor = true;
            // 
            // m_radMarrage2
            // 
            this.m_radMarrage2.AutoSize = true;
            this.m_radMarrage2.Location = new System.Drawing.Point(65, 4);
            this.m_radMarrage2.Name = "m_radMarrage2";
            this.m_radMarrage2.Size = new System.Drawing.Size(47, 16);
            this.m_radMarrage2.TabIndex = 1;
            this.m_radMarrage2.TabStop = true;
            this.m_radMarrage2.Text = "已婚";
            this.m_radMarrage2.UseVisualStyleBackColor = true;
            // 
            // m_radMarrage1
            // 
            this.m_radMarrage1.AutoSize = true;
            this.m_radMarrage1.Location = new System.Drawing.Point(4, 4);
            this.m_radMarrage1.Name = "m_radMarrage1";
            this.m_radMarrage1.Size = new System.Drawing.Size(47, 16);
            this.m_radMarrage1.TabIndex = 0;
            this.m_radMarrage1.TabStop = true;
            this.m_radMarrage1.Text = "未婚";
            this.m_radMarrage1.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(25, 198);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 15;
            this.label26.Text = "婚姻状况：";
            // 
            // m_txtNowHome
            // 
            this.m_txtNowHome.Location = new System.Drawing.Point(117, 163);
            this.m_txtNowHome.Name = "m_txtNowHome";
            this.m_txtNowHome.Size = new System.Drawing.Size(649, 21);
            this.m_txtNowHome.TabIndex = 26;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(24, 168);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 12);
            this.label25.TabIndex = 25;
            this.label25.Text = "生前常住地址：";
            // 
            // m_txtSourceHome
            // 
            this.m_txtSourceHome.Location = new System.Drawing.Point(102, 135);
            this.m_txtSourceHome.Name = "m_txtSourceHome";
            this.m_txtSourceHome.Size = new System.Drawing.Size(664, 21);
            this.m_txtSourceHome.TabIndex = 24;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(24, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 23;
            this.label24.Text = "户口所在地：";
            // 
            // m_txtID
            // 
            this.m_txtID.Location = new System.Drawing.Point(603, 106);
            this.m_txtID.Name = "m_txtID";
            this.m_txtID.Size = new System.Drawing.Size(163, 21);
            this.m_txtID.TabIndex = 22;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(522, 111);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 12);
            this.label23.TabIndex = 21;
            this.label23.Text = "身份证号码：";
            // 
            // m_txtOcception
            // 
            this.m_txtOcception.Location = new System.Drawing.Point(344, 106);
            this.m_txtOcception.Name = "m_txtOcception";
            this.m_txtOcception.Size = new System.Drawing.Size(163, 21);
            this.m_txtOcception.TabIndex = 20;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(238, 111);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 12);
            this.label22.TabIndex = 19;
            this.label22.Text = "主要职业及工种：";
            // 
            // m_txtRace
            // 
            this.m_txtRace.Location = new System.Drawing.Point(72, 106);
            this.m_txtRace.Name = "m_txtRace";
            this.m_txtRace.Size = new System.Drawing.Size(139, 21);
            this.m_txtRace.TabIndex = 18;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(24, 111);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 17;
            this.label21.Text = "民族：";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_radFemale5);
            this.panel3.Controls.Add(this.m_radFemale4);
            this.panel3.Controls.Add(this.m_radFemale3);
            this.panel3.Controls.Add(this.m_radFemale2);
            this.panel3.Controls.Add(this.m_radFemale1);
            this.panel3.Location = new System.Drawing.Point(197, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(589, 47);
            this.panel3.TabIndex = 16;
            // 
            // m_radFemale5
            // 
            this.m_radFemale5.AutoSize = true;
            this.m_radFemale5.Location = new System.Drawing.Point(264, 26);
            this.m_radFemale5.Name = "m_radFemale5";
            this.m_radFemale5.Size = new System.Drawing.Size(179, 16);
            this.m_radFemale5.TabIndex = 4;
            this.m_radFemale5.TabStop = true;
            this.m_radFemale5.Text = "不清楚死前一年内是否曾怀孕";
            this.m_radFemale5.UseVisualStyleBackColor = true;
            // 
            // m_radFemale4
            // 
            this.m_radFemale4.AutoSize = true;
            this.m_radFemale4.Location = new System.Drawing.Point(4, 26);
            this.m_radFemale4.Name = "m_radFemale4";
            this.m_radFemale4.Size = new System.Drawing.Size(239, 16);
            this.m_radFemale4.TabIndex = 3;
            this.m_radFemale4.TabStop = true;
            this.m_radFemale4.Text = "死时未怀孕，但死前43天至一年内曾怀孕";
            this.m_radFemale4.UseVisualStyleBackColor = true;
            // 
            // m_radFemale3
            // 
            this.m_radFemale3.AutoSize = true;
            this.m_radFemale3.Location = new System.Drawing.Point(240, 4);
            this.m_radFemale3.Name = "m_radFemale3";
            this.m_radFemale3.Size = new System.Drawing.Size(203, 16);
            this.m_radFemale3.TabIndex = 2;
            this.m_radFemale3.TabStop = true;
            this.m_radFemale3.Text = "死时未怀孕，但死前42天内曾怀孕";
            this.m_radFemale3.UseVisualStyleBackColor = true;
            // 
            // m_radFemale2
            // 
            this.m_radFemale2.AutoSize = true;
            this.m_radFemale2.Location = new System.Drawing.Point(155, 4);
            this.m_radFemale2.Name = "m_radFemale2";
            this.m_radFemale2.Size = new System.Drawing.Size(71, 16);
            this.m_radFemale2.TabIndex = 1;
            this.m_radFemale2.TabStop = true;
            this.m_radFemale2.Text = "死时怀孕";
            this.m_radFemale2.UseVisualStyleBackColor = true;
            // 
            // m_radFemale1
            // 
            this.m_radFemale1.AutoSize = true;
            this.m_radFemale1.Location = new System.Drawing.Point(4, 4);
            this.m_radFemale1.Name = "m_radFemale1";
            this.m_radFemale1.Size = new System.Drawing.Size(131, 16);
            this.m_radFemale1.TabIndex = 0;
            this.m_radFemale1.TabStop = true;
            this.m_radFemale1.Text = "死前一年内没有怀孕";
            this.m_radFemale1.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(24, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(173, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "如果是女性，其属于哪种情况：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_radSex3);
            this.panel2.Controls.Add(this.m_radSex2);
            this.panel2.Controls.Add(this.m_radSex1);
            this.panel2.Location = new System.Drawing.Point(291, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(495, 24);
            this.panel2.TabIndex = 14;
            // 
            // m_radSex3
            // 
            this.m_radSex3.AutoSize = true;
            this.m_radSex3.Location = new System.Drawing.Point(126, 4);
            this.m_radSex3.Name = "m_radSex3";
            this.m_radSex3.Size = new System.Drawing.Size(47, 16);
            this.m_radSex3.TabIndex = 2;
            this.m_radSex3.TabStop = true;
            this.m_radSex3.Text = "不明";
            this.m_radSex3.UseVisualStyleBackColor = true;
            // 
            // m_radSex2
            // 
            this.m_radSex2.AutoSize = true;
            this.m_radSex2.Location = new System.Drawing.Point(65, 4);
            this.m_radSex2.Name = "m_radSex2";
            this.m_radSex2.Size = new System.Drawing.Size(35, 16);
            this.m_radSex2.TabIndex = 1;
            this.m_radSex2.TabStop = true;
            this.m_radSex2.Text = "女";
            this.m_radSex2.UseVisualStyleBackColor = true;
            // 
            // m_radSex1
            // 
            this.m_radSex1.AutoSize = true;
            this.m_radSex1.Location = new System.Drawing.Point(4, 4);
            this.m_radSex1.Name = "m_radSex1";
            this.m_radSex1.Size = new System.Drawing.Size(35, 16);
            this.m_radSex1.TabIndex = 0;
            this.m_radSex1.TabStop = true;
            this.m_radSex1.Text = "男";
            this.m_radSex1.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(244, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 13;
            this.label19.Text = "性别：";
            // 
            // m_txtDeathName
            // 
            this.m_txtDeathName.Location = new System.Drawing.Point(87, 21);
            this.m_txtDeathName.Name = "m_txtDeathName";
            this.m_txtDeathName.Size = new System.Drawing.Size(139, 21);
            this.m_txtDeathName.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "死者姓名：";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Gray;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(792, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 563);
            this.label17.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Gray;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(15, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(1, 563);
            this.label16.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Gray;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(14, 577);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(779, 1);
            this.label15.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Gray;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(14, 309);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(779, 1);
            this.label14.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gray;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(14, 279);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(779, 1);
            this.label13.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Gray;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(14, 251);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(779, 1);
            this.label12.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(15, 220);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(779, 1);
            this.label11.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gray;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(15, 188);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(779, 1);
            this.label10.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Gray;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(15, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(779, 1);
            this.label9.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gray;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(15, 131);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(779, 1);
            this.label8.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(15, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(779, 1);
            this.label7.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gray;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(15, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(779, 1);
            this.label6.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gray;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(15, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(779, 1);
            this.label5.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_txtDiseaseSource);
            this.tabPage1.Controls.Add(this.m_txtRemark);
            this.tabPage1.Controls.Add(this.m_cmdDelete);
            this.tabPage1.Controls.Add(this.lsvSign);
            this.tabPage1.Controls.Add(this.m_cmdPrint);
            this.tabPage1.Controls.Add(this.m_cmdOK);
            this.tabPage1.Controls.Add(this.m_cmdCancel);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.label74);
            this.tabPage1.Controls.Add(this.label70);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.label63);
            this.tabPage1.Controls.Add(this.m_dtpWriteReport);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.label61);
            this.tabPage1.Controls.Add(this.m_cmdEmployeeSign);
            this.tabPage1.Controls.Add(this.label59);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Controls.Add(this.label54);
            this.tabPage1.Controls.Add(this.m_txtICDCode6);
            this.tabPage1.Controls.Add(this.label55);
            this.tabPage1.Controls.Add(this.label50);
            this.tabPage1.Controls.Add(this.m_txtICDName6);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.Controls.Add(this.m_txtInHjalririaID);
            this.tabPage1.Controls.Add(this.label52);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.label53);
            this.tabPage1.Controls.Add(this.label56);
            this.tabPage1.Controls.Add(this.label57);
            this.tabPage1.Controls.Add(this.label58);
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(805, 591);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第二页";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_txtDiseaseSource
            // 
            this.m_txtDiseaseSource.AccessibleDescription = "自定义列";
            this.m_txtDiseaseSource.BackColor = System.Drawing.Color.White;
            this.m_txtDiseaseSource.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDiseaseSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtDiseaseSource.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtDiseaseSource.Location = new System.Drawing.Point(26, 243);
            this.m_txtDiseaseSource.m_BlnIgnoreUserInfo = false;
            this.m_txtDiseaseSource.m_BlnPartControl = false;
            this.m_txtDiseaseSource.m_BlnReadOnly = false;
            this.m_txtDiseaseSource.m_BlnUnderLineDST = false;
            this.m_txtDiseaseSource.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtDiseaseSource.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtDiseaseSource.m_IntCanModifyTime = 6;
            this.m_txtDiseaseSource.m_IntPartControlLength = 0;
            this.m_txtDiseaseSource.m_IntPartControlStartIndex = 0;
            this.m_txtDiseaseSource.m_StrUserID = "";
            this.m_txtDiseaseSource.m_StrUserName = "";
            this.m_txtDiseaseSource.MaxLength = 400;
            this.m_txtDiseaseSource.Name = "m_txtDiseaseSource";
            this.m_txtDiseaseSource.Size = new System.Drawing.Size(706, 57);
            this.m_txtDiseaseSource.TabIndex = 10000624;
            this.m_txtDiseaseSource.Text = "";
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "自定义列";
            this.m_txtRemark.BackColor = System.Drawing.Color.White;
            this.m_txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRemark.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtRemark.Location = new System.Drawing.Point(70, 171);
            this.m_txtRemark.m_BlnIgnoreUserInfo = false;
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
            this.m_txtRemark.MaxLength = 400;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(665, 47);
            this.m_txtRemark.TabIndex = 10000623;
            this.m_txtRemark.Text = "";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdDelete.Location = new System.Drawing.Point(25, 534);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(64, 32);
            this.m_cmdDelete.TabIndex = 10000453;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // lsvSign
            // 
            this.lsvSign.Location = new System.Drawing.Point(519, 83);
            this.lsvSign.Name = "lsvSign";
            this.lsvSign.Size = new System.Drawing.Size(216, 21);
            this.lsvSign.TabIndex = 10000452;
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Location = new System.Drawing.Point(329, 533);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(64, 32);
            this.m_cmdPrint.TabIndex = 10000451;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Location = new System.Drawing.Point(626, 534);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(64, 32);
            this.m_cmdOK.TabIndex = 10000449;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(696, 534);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(64, 32);
            this.m_cmdCancel.TabIndex = 10000450;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_dptDC7);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.m_txtDCRecord6);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Controls.Add(this.m_txtDCRecord5);
            this.groupBox3.Controls.Add(this.label73);
            this.groupBox3.Controls.Add(this.m_txtDCRecord4);
            this.groupBox3.Controls.Add(this.label75);
            this.groupBox3.Controls.Add(this.m_txtDCRecord3);
            this.groupBox3.Controls.Add(this.label71);
            this.groupBox3.Controls.Add(this.m_txtDCRecord2);
            this.groupBox3.Controls.Add(this.label69);
            this.groupBox3.Controls.Add(this.m_txtDCRecord1);
            this.groupBox3.Controls.Add(this.label67);
            this.groupBox3.Controls.Add(this.m_lsvIntakeInfo);
            this.groupBox3.Controls.Add(this.m_cmdAddIntake);
            this.groupBox3.Location = new System.Drawing.Point(24, 317);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(730, 210);
            this.groupBox3.TabIndex = 10000448;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "调  查  记  录";
            // 
            // m_dptDC7
            // 
            this.m_dptDC7.Location = new System.Drawing.Point(463, 179);
            this.m_dptDC7.Name = "m_dptDC7";
            this.m_dptDC7.Size = new System.Drawing.Size(122, 21);
            this.m_dptDC7.TabIndex = 10000450;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(394, 184);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(65, 12);
            this.label76.TabIndex = 10000449;
            this.label76.Text = "调查日期：";
            // 
            // m_txtDCRecord6
            // 
            this.m_txtDCRecord6.Location = new System.Drawing.Point(87, 180);
            this.m_txtDCRecord6.Name = "m_txtDCRecord6";
            this.m_txtDCRecord6.Size = new System.Drawing.Size(139, 21);
            this.m_txtDCRecord6.TabIndex = 10000460;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(10, 185);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(77, 12);
            this.label72.TabIndex = 10000459;
            this.label72.Text = "调查者签名：";
            // 
            // m_txtDCRecord5
            // 
            this.m_txtDCRecord5.Location = new System.Drawing.Point(304, 153);
            this.m_txtDCRecord5.Name = "m_txtDCRecord5";
            this.m_txtDCRecord5.Size = new System.Drawing.Size(281, 21);
            this.m_txtDCRecord5.TabIndex = 10000458;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(235, 158);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(65, 12);
            this.label73.TabIndex = 10000457;
            this.label73.Text = "死因推断：";
            // 
            // m_txtDCRecord4
            // 
            this.m_txtDCRecord4.Location = new System.Drawing.Point(87, 153);
            this.m_txtDCRecord4.Name = "m_txtDCRecord4";
            this.m_txtDCRecord4.Size = new System.Drawing.Size(139, 21);
            this.m_txtDCRecord4.TabIndex = 10000456;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(9, 156);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(65, 12);
            this.label75.TabIndex = 10000455;
            this.label75.Text = "电话号码：";
            // 
            // m_txtDCRecord3
            // 
            this.m_txtDCRecord3.Location = new System.Drawing.Point(140, 126);
            this.m_txtDCRecord3.Name = "m_txtDCRecord3";
            this.m_txtDCRecord3.Size = new System.Drawing.Size(445, 21);
            this.m_txtDCRecord3.TabIndex = 10000454;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(9, 131);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(125, 12);
            this.label71.TabIndex = 10000453;
            this.label71.Text = "联系地址或工作单位：";
            // 
            // m_txtDCRecord2
            // 
            this.m_txtDCRecord2.Location = new System.Drawing.Point(349, 99);
            this.m_txtDCRecord2.Name = "m_txtDCRecord2";
            this.m_txtDCRecord2.Size = new System.Drawing.Size(236, 21);
            this.m_txtDCRecord2.TabIndex = 10000452;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(253, 104);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(89, 12);
            this.label69.TabIndex = 10000451;
            this.label69.Text = "与死者的关系：";
            // 
            // m_txtDCRecord1
            // 
            this.m_txtDCRecord1.Location = new System.Drawing.Point(103, 99);
            this.m_txtDCRecord1.Name = "m_txtDCRecord1";
            this.m_txtDCRecord1.Size = new System.Drawing.Size(139, 21);
            this.m_txtDCRecord1.TabIndex = 10000450;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(9, 104);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(89, 12);
            this.label67.TabIndex = 10000449;
            this.label67.Text = "被调查者姓名：";
            // 
            // m_lsvIntakeInfo
            // 
            this.m_lsvIntakeInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.m_lsvIntakeInfo.ContextMenuStrip = this.m_cmsDeleteIntake;
            this.m_lsvIntakeInfo.FullRowSelect = true;
            this.m_lsvIntakeInfo.GridLines = true;
            this.m_lsvIntakeInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvIntakeInfo.HideSelection = false;
            this.m_lsvIntakeInfo.Location = new System.Drawing.Point(9, 15);
            this.m_lsvIntakeInfo.MultiSelect = false;
            this.m_lsvIntakeInfo.Name = "m_lsvIntakeInfo";
            this.m_lsvIntakeInfo.Size = new System.Drawing.Size(712, 78);
            this.m_lsvIntakeInfo.TabIndex = 231;
            this.m_lsvIntakeInfo.UseCompatibleStateImageBehavior = false;
            this.m_lsvIntakeInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "量";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 100;
            // 
            // m_cmsDeleteIntake
            // 
            this.m_cmsDeleteIntake.AccessibleDescription = "删除入量列表";
            this.m_cmsDeleteIntake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiDeleteIntake});
            this.m_cmsDeleteIntake.Name = "m_cmsDeleteIntake";
            this.m_cmsDeleteIntake.Size = new System.Drawing.Size(95, 26);
            // 
            // m_tsmiDeleteIntake
            // 
            this.m_tsmiDeleteIntake.Image = ((System.Drawing.Image)(resources.GetObject("m_tsmiDeleteIntake.Image")));
            this.m_tsmiDeleteIntake.Name = "m_tsmiDeleteIntake";
            this.m_tsmiDeleteIntake.Size = new System.Drawing.Size(94, 22);
            this.m_tsmiDeleteIntake.Text = "删除";
            // 
            // m_cmdAddIntake
            // 
            this.m_cmdAddIntake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAddIntake.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddIntake.Image")));
            this.m_cmdAddIntake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAddIntake.Location = new System.Drawing.Point(604, 177);
            this.m_cmdAddIntake.Name = "m_cmdAddIntake";
            this.m_cmdAddIntake.Size = new System.Drawing.Size(63, 23);
            this.m_cmdAddIntake.TabIndex = 190;
            this.m_cmdAddIntake.Text = "添加";
            this.m_cmdAddIntake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAddIntake.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(23, 227);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(149, 12);
            this.label74.TabIndex = 10000157;
            this.label74.Text = "死者生前病史及症状体征：";
            // 
            // label70
            // 
            this.label70.BackColor = System.Drawing.Color.Gray;
            this.label70.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label70.Location = new System.Drawing.Point(13, 310);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(779, 1);
            this.label70.TabIndex = 10000153;
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.Gray;
            this.label68.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label68.Location = new System.Drawing.Point(13, 572);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(779, 1);
            this.label68.TabIndex = 10000151;
            // 
            // label65
            // 
            this.label65.BackColor = System.Drawing.Color.Gray;
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label65.Location = new System.Drawing.Point(13, 221);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(779, 1);
            this.label65.TabIndex = 10000148;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(23, 189);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(41, 12);
            this.label66.TabIndex = 10000147;
            this.label66.Text = "备注：";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(358, 147);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(59, 12);
            this.label64.TabIndex = 10000146;
            this.label64.Text = "ICD编码：";
            // 
            // label63
            // 
            this.label63.BackColor = System.Drawing.Color.Gray;
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label63.Location = new System.Drawing.Point(13, 167);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(779, 1);
            this.label63.TabIndex = 10000145;
            // 
            // m_dtpWriteReport
            // 
            this.m_dtpWriteReport.Location = new System.Drawing.Point(613, 113);
            this.m_dtpWriteReport.Name = "m_dtpWriteReport";
            this.m_dtpWriteReport.Size = new System.Drawing.Size(122, 21);
            this.m_dtpWriteReport.TabIndex = 10000144;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(544, 118);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(65, 12);
            this.label62.TabIndex = 10000143;
            this.label62.Text = "填报日期：";
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.Gray;
            this.label61.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label61.Location = new System.Drawing.Point(13, 138);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(779, 1);
            this.label61.TabIndex = 10000123;
            // 
            // m_cmdEmployeeSign
            // 
            this.m_cmdEmployeeSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdEmployeeSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdEmployeeSign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdEmployeeSign.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdEmployeeSign.Location = new System.Drawing.Point(402, 78);
            this.m_cmdEmployeeSign.Name = "m_cmdEmployeeSign";
            this.m_cmdEmployeeSign.Size = new System.Drawing.Size(110, 30);
            this.m_cmdEmployeeSign.TabIndex = 10000121;
            this.m_cmdEmployeeSign.Tag = "1";
            this.m_cmdEmployeeSign.Text = "医师签名：";
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Gray;
            this.label59.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label59.Location = new System.Drawing.Point(13, 109);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(779, 1);
            this.label59.TabIndex = 40;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_radDigonseej7);
            this.panel8.Controls.Add(this.m_radDigonseej6);
            this.panel8.Controls.Add(this.m_radDigonseej5);
            this.panel8.Controls.Add(this.m_radDigonseej4);
            this.panel8.Controls.Add(this.m_radDigonseej3);
            this.panel8.Controls.Add(this.m_radDigonseej2);
            this.panel8.Controls.Add(this.m_radDigonseej1);
            this.panel8.Location = new System.Drawing.Point(210, 47);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(525, 24);
            this.panel8.TabIndex = 36;
            // 
            // m_radDigonseej7
            // 
            this.m_radDigonseej7.AutoSize = true;
            this.m_radDigonseej7.Location = new System.Drawing.Point(405, 4);
            this.m_radDigonseej7.Name = "m_radDigonseej7";
            this.m_radDigonseej7.Size = new System.Drawing.Size(47, 16);
            this.m_radDigonseej7.TabIndex = 6;
            this.m_radDigonseej7.TabStop = true;
            this.m_radDigonseej7.Text = "不详";
            this.m_radDigonseej7.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej6
            // 
            this.m_radDigonseej6.AutoSize = true;
            this.m_radDigonseej6.Location = new System.Drawing.Point(320, 4);
            this.m_radDigonseej6.Name = "m_radDigonseej6";
            this.m_radDigonseej6.Size = new System.Drawing.Size(71, 16);
            this.m_radDigonseej6.TabIndex = 5;
            this.m_radDigonseej6.TabStop = true;
            this.m_radDigonseej6.Text = "死后推断";
            this.m_radDigonseej6.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej5
            // 
            this.m_radDigonseej5.AutoSize = true;
            this.m_radDigonseej5.Location = new System.Drawing.Point(264, 4);
            this.m_radDigonseej5.Name = "m_radDigonseej5";
            this.m_radDigonseej5.Size = new System.Drawing.Size(47, 16);
            this.m_radDigonseej5.TabIndex = 4;
            this.m_radDigonseej5.TabStop = true;
            this.m_radDigonseej5.Text = "临床";
            this.m_radDigonseej5.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej4
            // 
            this.m_radDigonseej4.AutoSize = true;
            this.m_radDigonseej4.Location = new System.Drawing.Point(174, 4);
            this.m_radDigonseej4.Name = "m_radDigonseej4";
            this.m_radDigonseej4.Size = new System.Drawing.Size(77, 16);
            this.m_radDigonseej4.TabIndex = 3;
            this.m_radDigonseej4.TabStop = true;
            this.m_radDigonseej4.Text = "临床+理化";
            this.m_radDigonseej4.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej3
            // 
            this.m_radDigonseej3.AutoSize = true;
            this.m_radDigonseej3.Location = new System.Drawing.Point(117, 4);
            this.m_radDigonseej3.Name = "m_radDigonseej3";
            this.m_radDigonseej3.Size = new System.Drawing.Size(47, 16);
            this.m_radDigonseej3.TabIndex = 2;
            this.m_radDigonseej3.TabStop = true;
            this.m_radDigonseej3.Text = "手术";
            this.m_radDigonseej3.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej2
            // 
            this.m_radDigonseej2.AutoSize = true;
            this.m_radDigonseej2.Location = new System.Drawing.Point(58, 4);
            this.m_radDigonseej2.Name = "m_radDigonseej2";
            this.m_radDigonseej2.Size = new System.Drawing.Size(47, 16);
            this.m_radDigonseej2.TabIndex = 1;
            this.m_radDigonseej2.TabStop = true;
            this.m_radDigonseej2.Text = "病理";
            this.m_radDigonseej2.UseVisualStyleBackColor = true;
            // 
            // m_radDigonseej1
            // 
            this.m_radDigonseej1.AutoSize = true;
            this.m_radDigonseej1.Location = new System.Drawing.Point(4, 4);
            this.m_radDigonseej1.Name = "m_radDigonseej1";
            this.m_radDigonseej1.Size = new System.Drawing.Size(47, 16);
            this.m_radDigonseej1.TabIndex = 0;
            this.m_radDigonseej1.TabStop = true;
            this.m_radDigonseej1.Text = "尸检";
            this.m_radDigonseej1.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(22, 53);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(185, 12);
            this.label54.TabIndex = 35;
            this.label54.Text = "死者生前上述疾病最高诊断依据：";
            // 
            // m_txtICDCode6
            // 
            this.m_txtICDCode6.Location = new System.Drawing.Point(422, 142);
            this.m_txtICDCode6.Name = "m_txtICDCode6";
            this.m_txtICDCode6.Size = new System.Drawing.Size(163, 21);
            this.m_txtICDCode6.TabIndex = 39;
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Gray;
            this.label55.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label55.Location = new System.Drawing.Point(13, 75);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(779, 1);
            this.label55.TabIndex = 34;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(22, 119);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(95, 12);
            this.label50.TabIndex = 38;
            this.label50.Text = "医疗单位盖章 ：";
            // 
            // m_txtICDName6
            // 
            this.m_txtICDName6.Location = new System.Drawing.Point(117, 142);
            this.m_txtICDName6.Name = "m_txtICDName6";
            this.m_txtICDName6.Size = new System.Drawing.Size(163, 21);
            this.m_txtICDName6.TabIndex = 37;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(23, 147);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(89, 12);
            this.label51.TabIndex = 36;
            this.label51.Text = "根本死亡原因：";
            // 
            // m_txtInHjalririaID
            // 
            this.m_txtInHjalririaID.Location = new System.Drawing.Point(77, 82);
            this.m_txtInHjalririaID.Name = "m_txtInHjalririaID";
            this.m_txtInHjalririaID.Size = new System.Drawing.Size(139, 21);
            this.m_txtInHjalririaID.TabIndex = 35;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(22, 87);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 12);
            this.label52.TabIndex = 34;
            this.label52.Text = "住院号：";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_radDigonsedw7);
            this.panel7.Controls.Add(this.m_radDigonsedw6);
            this.panel7.Controls.Add(this.m_radDigonsedw5);
            this.panel7.Controls.Add(this.m_radDigonsedw4);
            this.panel7.Controls.Add(this.m_radDigonsedw3);
            this.panel7.Controls.Add(this.m_radDigonsedw2);
            this.panel7.Controls.Add(this.m_radDigonsedw1);
            this.panel7.Location = new System.Drawing.Point(210, 15);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(525, 24);
            this.panel7.TabIndex = 33;
            // 
            // m_radDigonsedw7
            // 
            this.m_radDigonsedw7.AutoSize = true;
            this.m_radDigonsedw7.Location = new System.Drawing.Point(439, 4);
            this.m_radDigonsedw7.Name = "m_radDigonsedw7";
            this.m_radDigonsedw7.Size = new System.Drawing.Size(83, 16);
            this.m_radDigonsedw7.TabIndex = 6;
            this.m_radDigonsedw7.TabStop = true;
            this.m_radDigonsedw7.Text = "其它及不详";
            this.m_radDigonsedw7.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw6
            // 
            this.m_radDigonsedw6.AutoSize = true;
            this.m_radDigonsedw6.Location = new System.Drawing.Point(377, 4);
            this.m_radDigonsedw6.Name = "m_radDigonsedw6";
            this.m_radDigonsedw6.Size = new System.Drawing.Size(59, 16);
            this.m_radDigonsedw6.TabIndex = 5;
            this.m_radDigonsedw6.TabStop = true;
            this.m_radDigonsedw6.Text = "未就诊";
            this.m_radDigonsedw6.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw5
            // 
            this.m_radDigonsedw5.AutoSize = true;
            this.m_radDigonsedw5.Location = new System.Drawing.Point(306, 4);
            this.m_radDigonsedw5.Name = "m_radDigonsedw5";
            this.m_radDigonsedw5.Size = new System.Drawing.Size(77, 16);
            this.m_radDigonsedw5.TabIndex = 4;
            this.m_radDigonsedw5.TabStop = true;
            this.m_radDigonsedw5.Text = "村卫生室 ";
            this.m_radDigonsedw5.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw4
            // 
            this.m_radDigonsedw4.AutoSize = true;
            this.m_radDigonsedw4.Location = new System.Drawing.Point(246, 4);
            this.m_radDigonsedw4.Name = "m_radDigonsedw4";
            this.m_radDigonsedw4.Size = new System.Drawing.Size(59, 16);
            this.m_radDigonsedw4.TabIndex = 3;
            this.m_radDigonsedw4.TabStop = true;
            this.m_radDigonsedw4.Text = "卫生院";
            this.m_radDigonsedw4.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw3
            // 
            this.m_radDigonsedw3.AutoSize = true;
            this.m_radDigonsedw3.Location = new System.Drawing.Point(162, 4);
            this.m_radDigonsedw3.Name = "m_radDigonsedw3";
            this.m_radDigonsedw3.Size = new System.Drawing.Size(83, 16);
            this.m_radDigonsedw3.TabIndex = 2;
            this.m_radDigonsedw3.TabStop = true;
            this.m_radDigonsedw3.Text = "县区级医院";
            this.m_radDigonsedw3.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw2
            // 
            this.m_radDigonsedw2.AutoSize = true;
            this.m_radDigonsedw2.Location = new System.Drawing.Point(77, 4);
            this.m_radDigonsedw2.Name = "m_radDigonsedw2";
            this.m_radDigonsedw2.Size = new System.Drawing.Size(83, 16);
            this.m_radDigonsedw2.TabIndex = 1;
            this.m_radDigonsedw2.TabStop = true;
            this.m_radDigonsedw2.Text = "地方级医院";
            this.m_radDigonsedw2.UseVisualStyleBackColor = true;
            // 
            // m_radDigonsedw1
            // 
            this.m_radDigonsedw1.AutoSize = true;
            this.m_radDigonsedw1.Location = new System.Drawing.Point(4, 4);
            this.m_radDigonsedw1.Name = "m_radDigonsedw1";
            this.m_radDigonsedw1.Size = new System.Drawing.Size(71, 16);
            this.m_radDigonsedw1.TabIndex = 0;
            this.m_radDigonsedw1.TabStop = true;
            this.m_radDigonsedw1.Text = "省级医院";
            this.m_radDigonsedw1.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(22, 21);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(185, 12);
            this.label53.TabIndex = 32;
            this.label53.Text = "死者生前上述疾病最高诊断单位：";
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.Gray;
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label56.Location = new System.Drawing.Point(790, 10);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(1, 563);
            this.label56.TabIndex = 29;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.Gray;
            this.label57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label57.Location = new System.Drawing.Point(13, 11);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(1, 563);
            this.label57.TabIndex = 28;
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.Gray;
            this.label58.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label58.Location = new System.Drawing.Point(13, 43);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(779, 1);
            this.label58.TabIndex = 26;
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.Gray;
            this.label60.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label60.Location = new System.Drawing.Point(13, 10);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(779, 1);
            this.label60.TabIndex = 23;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(805, 591);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "第三页";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.label82);
            this.panel9.Controls.Add(this.label83);
            this.panel9.Controls.Add(this.label84);
            this.panel9.Controls.Add(this.label85);
            this.panel9.Controls.Add(this.label81);
            this.panel9.Controls.Add(this.label80);
            this.panel9.Controls.Add(this.label79);
            this.panel9.Controls.Add(this.label78);
            this.panel9.Controls.Add(this.label77);
            this.panel9.Location = new System.Drawing.Point(33, 23);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(735, 471);
            this.panel9.TabIndex = 9;
            // 
            // label82
            // 
            this.label82.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label82.Location = new System.Drawing.Point(16, 317);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(666, 37);
            this.label82.TabIndex = 17;
            this.label82.Text = "8.\t疾病的最高诊断单位：一般指死前主要疾病的最后诊断单位，也可填写在第Ⅰ部分（a）中报告的疾病的最高一级诊断单位。如：省（市）医院包括相当于省级及以上的各类医院，其他依此类推。";
            // 
            // label83
            // 
            this.label83.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label83.Location = new System.Drawing.Point(16, 280);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(666, 32);
            this.label83.TabIndex = 16;
            this.label83.Text = "7.\t根本死亡原因ICD编码：按国际疾病分类第十版（ICD-10）标准对死者根本死亡原因进行编码，由报告单位填写。";
            // 
            // label84
            // 
            this.label84.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label84.Location = new System.Drawing.Point(16, 196);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(666, 78);
            this.label84.TabIndex = 15;
            this.label84.Text = "6.\t致死的主要疾病诊断可分两部分报告：在第Ⅰ部分（a）中填写最后造成死亡的那个疾病诊断或损伤、中毒的临床表现，如肺心病、脑出血、颅骨骨折（不要填写呼吸、循环衰竭等情况）；（b）中填写引起（a）的疾病或情况；如肺气肿、高血压、损伤中毒的外部原因（骑自行车与汽车相撞、跳楼自杀等）；（c）中填写引起（b）的疾病或情况，如慢性支气管炎。在第Ⅱ部分中填写那些与第Ⅰ部分无关，但促进了死亡的其他疾病或情况。";
            // 
            // label85
            // 
            this.label85.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label85.Location = new System.Drawing.Point(16, 169);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(541, 17);
            this.label85.TabIndex = 14;
            this.label85.Text = "5.\t死亡地点：医疗机构病房含村卫生室。在相应的项目前打√。";
            // 
            // label81
            // 
            this.label81.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label81.Location = new System.Drawing.Point(16, 142);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(541, 17);
            this.label81.TabIndex = 13;
            this.label81.Text = "4.\t实足年龄：按照周岁填写。如为婴儿，可填写实际存活的月、日、小时。";
            // 
            // label80
            // 
            this.label80.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label80.Location = new System.Drawing.Point(16, 118);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(639, 17);
            this.label80.TabIndex = 12;
            this.label80.Text = "3.\t常住户口地址：应按户口簿上登记的住址填写完整，包括住处的具体门牌号码。";
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.Location = new System.Drawing.Point(16, 78);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(658, 30);
            this.label79.TabIndex = 11;
            this.label79.Text = "2.\t主要职业及工种：尽可能同时填写职业和主要从事的工作。如：工人、农民、干部、学生、军人、服务行业等；还可详细填写工种，如：车工、钳工、电工、纺织工等。";
            // 
            // label78
            // 
            this.label78.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label78.Location = new System.Drawing.Point(16, 50);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(690, 17);
            this.label78.TabIndex = 10;
            this.label78.Text = "1.\t若为女性死者，在死亡时或之前一年的时间里是否怀孕这一问题对孕产妇死亡率的测算非常重要。";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label77.Location = new System.Drawing.Point(303, 14);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(103, 16);
            this.label77.TabIndex = 9;
            this.label77.Text = "填 写 说 明";
            // 
            // m_printPreViewDialog
            // 
            this.m_printPreViewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.m_printPreViewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.m_printPreViewDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_printPreViewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.m_printPreViewDialog.Document = this.m_printDocument;
            this.m_printPreViewDialog.Enabled = true;
            this.m_printPreViewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("m_printPreViewDialog.Icon")));
            this.m_printPreViewDialog.Name = "m_printPreviewDialog";
            this.m_printPreViewDialog.Visible = false;
            // 
            // m_printDocument
            // 
            this.m_printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_printDocument_PrintPage);
            this.m_printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.m_printDocument_BeginPrint);
            // 
            // frmCertificateDeaths
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(828, 683);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCertificateDeaths";
            this.Text = "居民死亡医学证明书";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.m_cmsDeleteIntake.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton m_radSex3;
        private System.Windows.Forms.RadioButton m_radSex2;
        private System.Windows.Forms.RadioButton m_radSex1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox m_txtDeathName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton m_radFemale5;
        private System.Windows.Forms.RadioButton m_radFemale4;
        private System.Windows.Forms.RadioButton m_radFemale3;
        private System.Windows.Forms.RadioButton m_radFemale2;
        private System.Windows.Forms.RadioButton m_radFemale1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox m_txtID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox m_txtOcception;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox m_txtRace;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox m_txtRelationAddress;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox m_txtRelationPhone;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox m_txtRelationMan;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton m_radDeathAddress5;
        private System.Windows.Forms.RadioButton m_radDeathAddress6;
        private System.Windows.Forms.RadioButton m_radDeathAddress4;
        private System.Windows.Forms.RadioButton m_radDeathAddress3;
        private System.Windows.Forms.RadioButton m_radDeathAddress2;
        private System.Windows.Forms.RadioButton m_radDeathAddress1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox m_txtAge;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker m_dtpDeath;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DateTimePicker m_dtpBorn;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox m_txtCompany;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton m_radCulture5;
        private System.Windows.Forms.RadioButton m_radCulture4;
        private System.Windows.Forms.RadioButton m_radCulture3;
        private System.Windows.Forms.RadioButton m_radCulture2;
        private System.Windows.Forms.RadioButton m_radCulture1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton m_radMarrage5;
        private System.Windows.Forms.RadioButton m_radMarrage4;
        private System.Windows.Forms.RadioButton m_radMarrage3;
        private System.Windows.Forms.RadioButton m_radMarrage2;
        private System.Windows.Forms.RadioButton m_radMarrage1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox m_txtNowHome;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox m_txtSourceHome;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_txtICDName5;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox m_txtICDName4;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox m_txtICDName3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox m_txtICDName2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox m_txtICDName1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox m_txtDeathTime5;
        private System.Windows.Forms.TextBox m_txtDeathTime4;
        private System.Windows.Forms.TextBox m_txtDeathTime3;
        private System.Windows.Forms.TextBox m_txtDeathTime2;
        private System.Windows.Forms.TextBox m_txtDeathTime1;
        private System.Windows.Forms.TextBox m_txtICDCode5;
        private System.Windows.Forms.TextBox m_txtICDCode4;
        private System.Windows.Forms.TextBox m_txtICDCode3;
        private System.Windows.Forms.TextBox m_txtICDCode2;
        private System.Windows.Forms.TextBox m_txtICDCode1;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox m_txtICDCode6;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox m_txtICDName6;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox m_txtInHjalririaID;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton m_radDigonsedw5;
        private System.Windows.Forms.RadioButton m_radDigonsedw4;
        private System.Windows.Forms.RadioButton m_radDigonsedw3;
        private System.Windows.Forms.RadioButton m_radDigonsedw2;
        private System.Windows.Forms.RadioButton m_radDigonsedw1;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton m_radDigonseej7;
        private System.Windows.Forms.RadioButton m_radDigonseej6;
        private System.Windows.Forms.RadioButton m_radDigonseej5;
        private System.Windows.Forms.RadioButton m_radDigonseej4;
        private System.Windows.Forms.RadioButton m_radDigonseej3;
        private System.Windows.Forms.RadioButton m_radDigonseej2;
        private System.Windows.Forms.RadioButton m_radDigonseej1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.RadioButton m_radDigonsedw7;
        private System.Windows.Forms.RadioButton m_radDigonsedw6;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.DateTimePicker m_dtpWriteReport;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button m_cmdEmployeeSign;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView m_lsvIntakeInfo;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button m_cmdAddIntake;
        private System.Windows.Forms.TextBox m_txtDCRecord6;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox m_txtDCRecord5;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox m_txtDCRecord4;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox m_txtDCRecord3;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox m_txtDCRecord2;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox m_txtDCRecord1;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.DateTimePicker m_dptDC7;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.ContextMenuStrip m_cmsDeleteIntake;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDeleteIntake;

        #region 自定义变量、属性
        clsCertificateDeathsDomain m_objDomain = new clsCertificateDeathsDomain();
        bool isAddNew;
        string strPatientId = "";
        //签名
        string strUserIDList;
        string strUserNameList;
        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Button m_cmdPrint;
        private System.Windows.Forms.PrintPreviewDialog m_printPreViewDialog;
        private System.Drawing.Printing.PrintDocument m_printDocument;
        private System.Collections.ArrayList arrlText;
        private System.Collections.ArrayList arrlDg;
        private System.Windows.Forms.TextBox lsvSign;
        private System.Windows.Forms.Button m_cmdDelete;
        private clsCertificateDeaths_PrintTool m_objPrint;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtDiseaseSource;
        private jalmeDor.Base.Control.ctlRichTextBox m_txtRemark;
    }
}
