namespace jalmeDor.CommunityModule
{
    partial class frmAntePartumGrade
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAntePartumGrade));
            this.m_tbcControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel113 = new System.Windows.Forms.Panel();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.panel112 = new System.Windows.Forms.Panel();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.m_cboCheckBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel111 = new System.Windows.Forms.Panel();
            this.checkBox67 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel211 = new System.Windows.Forms.Panel();
            this.m_lblLabel43 = new System.Windows.Forms.Label();
            this.m_lblLabel42 = new System.Windows.Forms.Label();
            this.m_cboCheckBox42 = new System.Windows.Forms.CheckBox();
            this.panel213 = new System.Windows.Forms.Panel();
            this.panel212 = new System.Windows.Forms.Panel();
            this.m_lblLabel44 = new System.Windows.Forms.Label();
            this.m_lblLabel41 = new System.Windows.Forms.Label();
            this.m_cboCheckBox41 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel381 = new System.Windows.Forms.Panel();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.panel383 = new System.Windows.Forms.Panel();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.panel382 = new System.Windows.Forms.Panel();
            this.m_lblLabel15 = new System.Windows.Forms.Label();
            this.m_cboCheckBox27 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel371 = new System.Windows.Forms.Panel();
            this.panel373 = new System.Windows.Forms.Panel();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.panel272 = new System.Windows.Forms.Panel();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panel361 = new System.Windows.Forms.Panel();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.panel363 = new System.Windows.Forms.Panel();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.panel362 = new System.Windows.Forms.Panel();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel351 = new System.Windows.Forms.Panel();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.panel353 = new System.Windows.Forms.Panel();
            this.m_lblLabel12 = new System.Windows.Forms.Label();
            this.m_cboCheckBox19 = new System.Windows.Forms.CheckBox();
            this.panel352 = new System.Windows.Forms.Panel();
            this.m_lblLabel11 = new System.Windows.Forms.Label();
            this.m_cboCheckBox20 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel341 = new System.Windows.Forms.Panel();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.panel343 = new System.Windows.Forms.Panel();
            this.m_lblLabel10 = new System.Windows.Forms.Label();
            this.m_cboCheckBox13 = new System.Windows.Forms.CheckBox();
            this.panel342 = new System.Windows.Forms.Panel();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel331 = new System.Windows.Forms.Panel();
            this.panel333 = new System.Windows.Forms.Panel();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.panel332 = new System.Windows.Forms.Panel();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel321 = new System.Windows.Forms.Panel();
            this.panel323 = new System.Windows.Forms.Panel();
            this.m_lblLabel35 = new System.Windows.Forms.Label();
            this.m_cboCheckBox11 = new System.Windows.Forms.CheckBox();
            this.panel322 = new System.Windows.Forms.Panel();
            this.m_lblLabel34 = new System.Windows.Forms.Label();
            this.m_cboCheckBox9 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel313 = new System.Windows.Forms.Panel();
            this.m_lblLabel16 = new System.Windows.Forms.Label();
            this.m_cboCheckBox2 = new System.Windows.Forms.CheckBox();
            this.panel312 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_lblLabel6 = new System.Windows.Forms.Label();
            this.m_lblLabel5 = new System.Windows.Forms.Label();
            this.m_lblLabel4 = new System.Windows.Forms.Label();
            this.m_cboCheckBox4 = new System.Windows.Forms.CheckBox();
            this.panel311 = new System.Windows.Forms.Panel();
            this.m_lblLabel1 = new System.Windows.Forms.Label();
            this.m_cboCheckBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.panel401 = new System.Windows.Forms.Panel();
            this.checkBox62 = new System.Windows.Forms.CheckBox();
            this.panel403 = new System.Windows.Forms.Panel();
            this.panel402 = new System.Windows.Forms.Panel();
            this.checkBox66 = new System.Windows.Forms.CheckBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.panel491 = new System.Windows.Forms.Panel();
            this.checkBox59 = new System.Windows.Forms.CheckBox();
            this.panel493 = new System.Windows.Forms.Panel();
            this.panel492 = new System.Windows.Forms.Panel();
            this.checkBox65 = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.panel481 = new System.Windows.Forms.Panel();
            this.checkBox58 = new System.Windows.Forms.CheckBox();
            this.panel483 = new System.Windows.Forms.Panel();
            this.checkBox38 = new System.Windows.Forms.CheckBox();
            this.panel482 = new System.Windows.Forms.Panel();
            this.checkBox47 = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.panel471 = new System.Windows.Forms.Panel();
            this.panel473 = new System.Windows.Forms.Panel();
            this.checkBox39 = new System.Windows.Forms.CheckBox();
            this.panel472 = new System.Windows.Forms.Panel();
            this.checkBox46 = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.panel461 = new System.Windows.Forms.Panel();
            this.checkBox55 = new System.Windows.Forms.CheckBox();
            this.panel463 = new System.Windows.Forms.Panel();
            this.panel462 = new System.Windows.Forms.Panel();
            this.checkBox48 = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel451 = new System.Windows.Forms.Panel();
            this.checkBox49 = new System.Windows.Forms.CheckBox();
            this.panel453 = new System.Windows.Forms.Panel();
            this.checkBox50 = new System.Windows.Forms.CheckBox();
            this.panel452 = new System.Windows.Forms.Panel();
            this.checkBox51 = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.panel441 = new System.Windows.Forms.Panel();
            this.checkBox52 = new System.Windows.Forms.CheckBox();
            this.panel443 = new System.Windows.Forms.Panel();
            this.checkBox53 = new System.Windows.Forms.CheckBox();
            this.panel442 = new System.Windows.Forms.Panel();
            this.checkBox54 = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.panel431 = new System.Windows.Forms.Panel();
            this.checkBox57 = new System.Windows.Forms.CheckBox();
            this.panel433 = new System.Windows.Forms.Panel();
            this.panel432 = new System.Windows.Forms.Panel();
            this.checkBox56 = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.panel421 = new System.Windows.Forms.Panel();
            this.checkBox61 = new System.Windows.Forms.CheckBox();
            this.panel423 = new System.Windows.Forms.Panel();
            this.panel422 = new System.Windows.Forms.Panel();
            this.checkBox60 = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.panel413 = new System.Windows.Forms.Panel();
            this.panel412 = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBox63 = new System.Windows.Forms.CheckBox();
            this.panel411 = new System.Windows.Forms.Panel();
            this.checkBox64 = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel511 = new System.Windows.Forms.Panel();
            this.m_lblLabel33 = new System.Windows.Forms.Label();
            this.m_lblLabel32 = new System.Windows.Forms.Label();
            this.m_lblLabel31 = new System.Windows.Forms.Label();
            this.m_cboCheckBox40 = new System.Windows.Forms.CheckBox();
            this.panel513 = new System.Windows.Forms.Panel();
            this.panel512 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.m_lblLabel27 = new System.Windows.Forms.Label();
            this.m_cboCheckBox45 = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdReset = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_tbcControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel113.SuspendLayout();
            this.panel112.SuspendLayout();
            this.panel111.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel211.SuspendLayout();
            this.panel212.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel381.SuspendLayout();
            this.panel383.SuspendLayout();
            this.panel382.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel373.SuspendLayout();
            this.panel272.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel361.SuspendLayout();
            this.panel363.SuspendLayout();
            this.panel362.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel351.SuspendLayout();
            this.panel353.SuspendLayout();
            this.panel352.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel341.SuspendLayout();
            this.panel343.SuspendLayout();
            this.panel342.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel333.SuspendLayout();
            this.panel332.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel323.SuspendLayout();
            this.panel322.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel313.SuspendLayout();
            this.panel312.SuspendLayout();
            this.panel311.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.panel401.SuspendLayout();
            this.panel402.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.panel491.SuspendLayout();
            this.panel492.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel481.SuspendLayout();
            this.panel483.SuspendLayout();
            this.panel482.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel473.SuspendLayout();
            this.panel472.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel461.SuspendLayout();
            this.panel462.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel451.SuspendLayout();
            this.panel453.SuspendLayout();
            this.panel452.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel441.SuspendLayout();
            this.panel443.SuspendLayout();
            this.panel442.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel431.SuspendLayout();
            this.panel432.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel421.SuspendLayout();
            this.panel422.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel412.SuspendLayout();
            this.panel411.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel511.SuspendLayout();
            this.panel512.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbcControl
            // 
            this.m_tbcControl.Controls.Add(this.tabPage1);
            this.m_tbcControl.Controls.Add(this.tabPage2);
            this.m_tbcControl.Controls.Add(this.tabPage3);
            this.m_tbcControl.Controls.Add(this.tabPage4);
            this.m_tbcControl.Controls.Add(this.tabPage5);
            this.m_tbcControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbcControl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbcControl.Location = new System.Drawing.Point(0, 0);
            this.m_tbcControl.Name = "m_tbcControl";
            this.m_tbcControl.SelectedIndex = 0;
            this.m_tbcControl.Size = new System.Drawing.Size(645, 363);
            this.m_tbcControl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel113);
            this.tabPage1.Controls.Add(this.panel112);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.panel111);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(637, 336);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本情况";
            // 
            // panel113
            // 
            this.panel113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel113.Controls.Add(this.checkBox37);
            this.panel113.Controls.Add(this.checkBox36);
            this.panel113.Controls.Add(this.checkBox35);
            this.panel113.Location = new System.Drawing.Point(431, 34);
            this.panel113.Name = "panel113";
            this.panel113.Size = new System.Drawing.Size(200, 191);
            this.panel113.TabIndex = 8;
            // 
            // checkBox37
            // 
            this.checkBox37.AccessibleDescription = "精神病活动期";
            this.checkBox37.AutoSize = true;
            this.checkBox37.Location = new System.Drawing.Point(12, 67);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.Size = new System.Drawing.Size(110, 18);
            this.checkBox37.TabIndex = 2;
            this.checkBox37.Text = "精神病活动期";
            this.checkBox37.UseVisualStyleBackColor = true;
            // 
            // checkBox36
            // 
            this.checkBox36.AccessibleDescription = "重度智力低下";
            this.checkBox36.AutoSize = true;
            this.checkBox36.Location = new System.Drawing.Point(12, 36);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new System.Drawing.Size(110, 18);
            this.checkBox36.TabIndex = 1;
            this.checkBox36.Text = "重度智力低下";
            this.checkBox36.UseVisualStyleBackColor = true;
            // 
            // checkBox35
            // 
            this.checkBox35.AccessibleDescription = "胸廓畸形伴肺功能不全";
            this.checkBox35.AutoSize = true;
            this.checkBox35.Location = new System.Drawing.Point(12, 5);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new System.Drawing.Size(166, 18);
            this.checkBox35.TabIndex = 0;
            this.checkBox35.Text = "胸廓畸形伴肺功能不全";
            this.checkBox35.UseVisualStyleBackColor = true;
            // 
            // panel112
            // 
            this.panel112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel112.Controls.Add(this.checkBox34);
            this.panel112.Controls.Add(this.checkBox33);
            this.panel112.Controls.Add(this.checkBox29);
            this.panel112.Controls.Add(this.m_cboCheckBox30);
            this.panel112.Controls.Add(this.checkBox31);
            this.panel112.Controls.Add(this.checkBox32);
            this.panel112.Location = new System.Drawing.Point(204, 34);
            this.panel112.Name = "panel112";
            this.panel112.Size = new System.Drawing.Size(228, 191);
            this.panel112.TabIndex = 7;
            // 
            // checkBox34
            // 
            this.checkBox34.AccessibleDescription = "精神病静止期";
            this.checkBox34.AutoSize = true;
            this.checkBox34.Location = new System.Drawing.Point(16, 160);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(110, 18);
            this.checkBox34.TabIndex = 6;
            this.checkBox34.Text = "精神病静止期";
            this.checkBox34.UseVisualStyleBackColor = true;
            // 
            // checkBox33
            // 
            this.checkBox33.AccessibleDescription = "中度智力低下";
            this.checkBox33.AutoSize = true;
            this.checkBox33.Location = new System.Drawing.Point(16, 129);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(110, 18);
            this.checkBox33.TabIndex = 5;
            this.checkBox33.Text = "中度智力低下";
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // checkBox29
            // 
            this.checkBox29.AccessibleDescription = "胸廓畸形";
            this.checkBox29.AutoSize = true;
            this.checkBox29.Location = new System.Drawing.Point(16, 98);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(82, 18);
            this.checkBox29.TabIndex = 3;
            this.checkBox29.Text = "胸廓畸形";
            this.checkBox29.UseVisualStyleBackColor = true;
            // 
            // m_cboCheckBox30
            // 
            this.m_cboCheckBox30.AccessibleDescription = "产道(软、骨)畸形,骨盆狭小";
            this.m_cboCheckBox30.AutoSize = true;
            this.m_cboCheckBox30.Location = new System.Drawing.Point(16, 67);
            this.m_cboCheckBox30.Name = "m_cboCheckBox30";
            this.m_cboCheckBox30.Size = new System.Drawing.Size(201, 18);
            this.m_cboCheckBox30.TabIndex = 2;
            this.m_cboCheckBox30.Text = "产道(软、骨)畸形,骨盆狭小";
            this.m_cboCheckBox30.UseVisualStyleBackColor = true;
            // 
            // checkBox31
            // 
            this.checkBox31.AccessibleDescription = "身高<145Cm伴体重<40Kg";
            this.checkBox31.AutoSize = true;
            this.checkBox31.Location = new System.Drawing.Point(16, 36);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(173, 18);
            this.checkBox31.TabIndex = 1;
            this.checkBox31.Text = "身高<145Cm伴体重<40Kg";
            this.checkBox31.UseVisualStyleBackColor = true;
            // 
            // checkBox32
            // 
            this.checkBox32.AccessibleDescription = "年龄>40岁";
            this.checkBox32.AutoSize = true;
            this.checkBox32.Location = new System.Drawing.Point(16, 5);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(89, 18);
            this.checkBox32.TabIndex = 0;
            this.checkBox32.Text = "年龄>40岁";
            this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(405, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(200, 24);
            this.label17.TabIndex = 6;
            this.label17.Text = "20分(C级)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(205, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(200, 24);
            this.label18.TabIndex = 5;
            this.label18.Text = "10分(B级)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(5, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(200, 24);
            this.label19.TabIndex = 4;
            this.label19.Text = "5分(A级)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel111
            // 
            this.panel111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel111.Controls.Add(this.checkBox67);
            this.panel111.Controls.Add(this.checkBox8);
            this.panel111.Controls.Add(this.checkBox7);
            this.panel111.Controls.Add(this.checkBox6);
            this.panel111.Controls.Add(this.checkBox5);
            this.panel111.Location = new System.Drawing.Point(5, 34);
            this.panel111.Name = "panel111";
            this.panel111.Size = new System.Drawing.Size(200, 191);
            this.panel111.TabIndex = 0;
            // 
            // checkBox67
            // 
            this.checkBox67.AccessibleDescription = "不孕、轻度智力低下";
            this.checkBox67.AutoSize = true;
            this.checkBox67.Location = new System.Drawing.Point(16, 129);
            this.checkBox67.Name = "checkBox67";
            this.checkBox67.Size = new System.Drawing.Size(152, 18);
            this.checkBox67.TabIndex = 5;
            this.checkBox67.Text = "不孕、轻度智力低下";
            this.checkBox67.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AccessibleDescription = "年龄≥30岁伴结婚2年";
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(16, 98);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(159, 18);
            this.checkBox8.TabIndex = 3;
            this.checkBox8.Text = "年龄≥30岁伴结婚2年";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AccessibleDescription = "体重≤40Kg 或≥80Kg";
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(16, 67);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(159, 18);
            this.checkBox7.TabIndex = 2;
            this.checkBox7.Text = "体重≤40Kg 或≥80Kg";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AccessibleDescription = "身高≤145Cm";
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(16, 36);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(103, 18);
            this.checkBox6.TabIndex = 1;
            this.checkBox6.Text = "身高≤145Cm";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AccessibleDescription = "年龄<20≥35";
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.SystemColors.Control;
            this.checkBox5.Location = new System.Drawing.Point(16, 5);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(103, 18);
            this.checkBox5.TabIndex = 0;
            this.checkBox5.Text = "年龄<20≥35";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage2.Controls.Add(this.panel211);
            this.tabPage2.Controls.Add(this.panel213);
            this.tabPage2.Controls.Add(this.panel212);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(637, 336);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "异常妊娠分娩史";
            // 
            // panel211
            // 
            this.panel211.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel211.Controls.Add(this.m_lblLabel43);
            this.panel211.Controls.Add(this.m_lblLabel42);
            this.panel211.Controls.Add(this.m_cboCheckBox42);
            this.panel211.Location = new System.Drawing.Point(5, 34);
            this.panel211.Name = "panel211";
            this.panel211.Size = new System.Drawing.Size(200, 96);
            this.panel211.TabIndex = 10;
            // 
            // m_lblLabel43
            // 
            this.m_lblLabel43.AutoSize = true;
            this.m_lblLabel43.Location = new System.Drawing.Point(32, 54);
            this.m_lblLabel43.Name = "m_lblLabel43";
            this.m_lblLabel43.Size = new System.Drawing.Size(77, 14);
            this.m_lblLabel43.TabIndex = 4;
            this.m_lblLabel43.Text = "阴道难产史";
            // 
            // m_lblLabel42
            // 
            this.m_lblLabel42.AutoSize = true;
            this.m_lblLabel42.Location = new System.Drawing.Point(32, 34);
            this.m_lblLabel42.Name = "m_lblLabel42";
            this.m_lblLabel42.Size = new System.Drawing.Size(140, 14);
            this.m_lblLabel42.TabIndex = 3;
            this.m_lblLabel42.Text = "畸形儿,围产儿死亡史";
            // 
            // m_cboCheckBox42
            // 
            this.m_cboCheckBox42.AccessibleDescription = "流产》2次,人流 》3次,畸形儿,围产儿死亡史,阴道难产史";
            this.m_cboCheckBox42.AutoSize = true;
            this.m_cboCheckBox42.Location = new System.Drawing.Point(15, 12);
            this.m_cboCheckBox42.Name = "m_cboCheckBox42";
            this.m_cboCheckBox42.Size = new System.Drawing.Size(145, 18);
            this.m_cboCheckBox42.TabIndex = 0;
            this.m_cboCheckBox42.Text = "流产>2次,人流>3次";
            this.m_cboCheckBox42.UseVisualStyleBackColor = true;
            // 
            // panel213
            // 
            this.panel213.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel213.Location = new System.Drawing.Point(431, 34);
            this.panel213.Name = "panel213";
            this.panel213.Size = new System.Drawing.Size(200, 96);
            this.panel213.TabIndex = 12;
            // 
            // panel212
            // 
            this.panel212.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel212.Controls.Add(this.m_lblLabel44);
            this.panel212.Controls.Add(this.m_lblLabel41);
            this.panel212.Controls.Add(this.m_cboCheckBox41);
            this.panel212.Location = new System.Drawing.Point(204, 34);
            this.panel212.Name = "panel212";
            this.panel212.Size = new System.Drawing.Size(228, 96);
            this.panel212.TabIndex = 11;
            // 
            // m_lblLabel44
            // 
            this.m_lblLabel44.AutoSize = true;
            this.m_lblLabel44.Location = new System.Drawing.Point(36, 54);
            this.m_lblLabel44.Name = "m_lblLabel44";
            this.m_lblLabel44.Size = new System.Drawing.Size(161, 14);
            this.m_lblLabel44.TabIndex = 2;
            this.m_lblLabel44.Text = "(剖宫产史、肌瘤剖除史)";
            // 
            // m_lblLabel41
            // 
            this.m_lblLabel41.AutoSize = true;
            this.m_lblLabel41.Location = new System.Drawing.Point(36, 34);
            this.m_lblLabel41.Name = "m_lblLabel41";
            this.m_lblLabel41.Size = new System.Drawing.Size(168, 14);
            this.m_lblLabel41.TabIndex = 1;
            this.m_lblLabel41.Text = "流，婴儿未存活,疤痕子宫";
            // 
            // m_cboCheckBox41
            // 
            this.m_cboCheckBox41.AccessibleDescription = "3次自然流产或早产>2次,人流，婴儿未存活,疤痕子宫(剖宫产史、肌瘤剖除史)";
            this.m_cboCheckBox41.AutoSize = true;
            this.m_cboCheckBox41.Location = new System.Drawing.Point(18, 12);
            this.m_cboCheckBox41.Name = "m_cboCheckBox41";
            this.m_cboCheckBox41.Size = new System.Drawing.Size(194, 18);
            this.m_cboCheckBox41.TabIndex = 0;
            this.m_cboCheckBox41.Text = "3次自然流产或早产>2次,人";
            this.m_cboCheckBox41.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(405, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(200, 24);
            this.label21.TabIndex = 9;
            this.label21.Text = "20分(C级)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(205, 7);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(200, 24);
            this.label22.TabIndex = 8;
            this.label22.Text = "10分(B级)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(5, 7);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(200, 24);
            this.label23.TabIndex = 7;
            this.label23.Text = "5分(A级)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(637, 336);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "妊娠合并症";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel381);
            this.groupBox8.Controls.Add(this.panel383);
            this.groupBox8.Controls.Add(this.panel382);
            this.groupBox8.Location = new System.Drawing.Point(5, 607);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(606, 77);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "其他";
            // 
            // panel381
            // 
            this.panel381.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel381.Controls.Add(this.checkBox28);
            this.panel381.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel381.Location = new System.Drawing.Point(3, 19);
            this.panel381.Name = "panel381";
            this.panel381.Size = new System.Drawing.Size(200, 55);
            this.panel381.TabIndex = 4;
            // 
            // checkBox28
            // 
            this.checkBox28.AccessibleDescription = "偶发癫痫";
            this.checkBox28.AutoSize = true;
            this.checkBox28.Location = new System.Drawing.Point(4, 12);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(82, 18);
            this.checkBox28.TabIndex = 0;
            this.checkBox28.Text = "偶发癫痫";
            this.checkBox28.UseVisualStyleBackColor = true;
            // 
            // panel383
            // 
            this.panel383.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel383.Controls.Add(this.checkBox24);
            this.panel383.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel383.Location = new System.Drawing.Point(401, 19);
            this.panel383.Name = "panel383";
            this.panel383.Size = new System.Drawing.Size(202, 55);
            this.panel383.TabIndex = 6;
            // 
            // checkBox24
            // 
            this.checkBox24.AccessibleDescription = "自身免疫性疾病活动期";
            this.checkBox24.AutoSize = true;
            this.checkBox24.Location = new System.Drawing.Point(10, 12);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(166, 18);
            this.checkBox24.TabIndex = 0;
            this.checkBox24.Text = "自身免疫性疾病活动期";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // panel382
            // 
            this.panel382.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel382.Controls.Add(this.m_lblLabel15);
            this.panel382.Controls.Add(this.m_cboCheckBox27);
            this.panel382.Location = new System.Drawing.Point(202, 19);
            this.panel382.Name = "panel382";
            this.panel382.Size = new System.Drawing.Size(200, 55);
            this.panel382.TabIndex = 5;
            // 
            // m_lblLabel15
            // 
            this.m_lblLabel15.AutoSize = true;
            this.m_lblLabel15.Location = new System.Drawing.Point(22, 34);
            this.m_lblLabel15.Name = "m_lblLabel15";
            this.m_lblLabel15.Size = new System.Drawing.Size(147, 14);
            this.m_lblLabel15.TabIndex = 1;
            this.m_lblLabel15.Text = "自身免疫性疾病静止期";
            // 
            // m_cboCheckBox27
            // 
            this.m_cboCheckBox27.AccessibleDescription = "癫痫需药物控制,自身免疫性疾病静止期";
            this.m_cboCheckBox27.AutoSize = true;
            this.m_cboCheckBox27.Location = new System.Drawing.Point(6, 12);
            this.m_cboCheckBox27.Name = "m_cboCheckBox27";
            this.m_cboCheckBox27.Size = new System.Drawing.Size(124, 18);
            this.m_cboCheckBox27.TabIndex = 0;
            this.m_cboCheckBox27.Text = "癫痫需药物控制";
            this.m_cboCheckBox27.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel371);
            this.groupBox7.Controls.Add(this.panel373);
            this.groupBox7.Controls.Add(this.panel272);
            this.groupBox7.Location = new System.Drawing.Point(5, 542);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(606, 63);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "肿瘤";
            // 
            // panel371
            // 
            this.panel371.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel371.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel371.Location = new System.Drawing.Point(3, 19);
            this.panel371.Name = "panel371";
            this.panel371.Size = new System.Drawing.Size(200, 41);
            this.panel371.TabIndex = 4;
            // 
            // panel373
            // 
            this.panel373.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel373.Controls.Add(this.checkBox25);
            this.panel373.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel373.Location = new System.Drawing.Point(401, 19);
            this.panel373.Name = "panel373";
            this.panel373.Size = new System.Drawing.Size(202, 41);
            this.panel373.TabIndex = 6;
            // 
            // checkBox25
            // 
            this.checkBox25.AccessibleDescription = "恶性肿瘤";
            this.checkBox25.AutoSize = true;
            this.checkBox25.Location = new System.Drawing.Point(10, 12);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(82, 18);
            this.checkBox25.TabIndex = 0;
            this.checkBox25.Text = "恶性肿瘤";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // panel272
            // 
            this.panel272.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel272.Controls.Add(this.checkBox26);
            this.panel272.Location = new System.Drawing.Point(202, 19);
            this.panel272.Name = "panel272";
            this.panel272.Size = new System.Drawing.Size(200, 41);
            this.panel272.TabIndex = 5;
            // 
            // checkBox26
            // 
            this.checkBox26.AccessibleDescription = "子宫肌瘤或卵巢囊肿》6Cm";
            this.checkBox26.AutoSize = true;
            this.checkBox26.Location = new System.Drawing.Point(6, 12);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(187, 18);
            this.checkBox26.TabIndex = 0;
            this.checkBox26.Text = "子宫肌瘤或卵巢囊肿》6Cm";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panel361);
            this.groupBox6.Controls.Add(this.panel363);
            this.groupBox6.Controls.Add(this.panel362);
            this.groupBox6.Location = new System.Drawing.Point(5, 481);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(606, 59);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "内分泌病";
            // 
            // panel361
            // 
            this.panel361.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel361.Controls.Add(this.checkBox21);
            this.panel361.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel361.Location = new System.Drawing.Point(3, 19);
            this.panel361.Name = "panel361";
            this.panel361.Size = new System.Drawing.Size(200, 37);
            this.panel361.TabIndex = 4;
            // 
            // checkBox21
            // 
            this.checkBox21.AccessibleDescription = "甲亢、糖尿病不需用药者";
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new System.Drawing.Point(4, 7);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(180, 18);
            this.checkBox21.TabIndex = 0;
            this.checkBox21.Text = "甲亢、糖尿病不需用药者";
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // panel363
            // 
            this.panel363.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel363.Controls.Add(this.checkBox22);
            this.panel363.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel363.Location = new System.Drawing.Point(401, 19);
            this.panel363.Name = "panel363";
            this.panel363.Size = new System.Drawing.Size(202, 37);
            this.panel363.TabIndex = 6;
            // 
            // checkBox22
            // 
            this.checkBox22.AccessibleDescription = "甲亢危象糖尿病酮症酸中毒";
            this.checkBox22.AutoSize = true;
            this.checkBox22.Location = new System.Drawing.Point(10, 7);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(194, 18);
            this.checkBox22.TabIndex = 0;
            this.checkBox22.Text = "甲亢危象糖尿病酮症酸中毒";
            this.checkBox22.UseVisualStyleBackColor = true;
            // 
            // panel362
            // 
            this.panel362.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel362.Controls.Add(this.checkBox23);
            this.panel362.Location = new System.Drawing.Point(202, 19);
            this.panel362.Name = "panel362";
            this.panel362.Size = new System.Drawing.Size(200, 37);
            this.panel362.TabIndex = 5;
            // 
            // checkBox23
            // 
            this.checkBox23.AccessibleDescription = "甲亢、糖尿病需用药者";
            this.checkBox23.AutoSize = true;
            this.checkBox23.Location = new System.Drawing.Point(6, 7);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(166, 18);
            this.checkBox23.TabIndex = 0;
            this.checkBox23.Text = "甲亢、糖尿病需用药者";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel351);
            this.groupBox5.Controls.Add(this.panel353);
            this.groupBox5.Controls.Add(this.panel352);
            this.groupBox5.Location = new System.Drawing.Point(5, 396);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(606, 83);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "血液病";
            // 
            // panel351
            // 
            this.panel351.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel351.Controls.Add(this.checkBox18);
            this.panel351.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel351.Location = new System.Drawing.Point(3, 19);
            this.panel351.Name = "panel351";
            this.panel351.Size = new System.Drawing.Size(200, 61);
            this.panel351.TabIndex = 4;
            // 
            // checkBox18
            // 
            this.checkBox18.AccessibleDescription = "中度贫血(6克<Hb<8克)";
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(4, 12);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(166, 18);
            this.checkBox18.TabIndex = 0;
            this.checkBox18.Text = "中度贫血(6克<Hb<8克)";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // panel353
            // 
            this.panel353.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel353.Controls.Add(this.m_lblLabel12);
            this.panel353.Controls.Add(this.m_cboCheckBox19);
            this.panel353.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel353.Location = new System.Drawing.Point(401, 19);
            this.panel353.Name = "panel353";
            this.panel353.Size = new System.Drawing.Size(202, 61);
            this.panel353.TabIndex = 6;
            // 
            // m_lblLabel12
            // 
            this.m_lblLabel12.AutoSize = true;
            this.m_lblLabel12.Location = new System.Drawing.Point(27, 34);
            this.m_lblLabel12.Name = "m_lblLabel12";
            this.m_lblLabel12.Size = new System.Drawing.Size(84, 14);
            this.m_lblLabel12.TabIndex = 2;
            this.m_lblLabel12.Text = "血小板《2万";
            // 
            // m_cboCheckBox19
            // 
            this.m_cboCheckBox19.AccessibleDescription = "再障,血小板《2万";
            this.m_cboCheckBox19.AutoSize = true;
            this.m_cboCheckBox19.Location = new System.Drawing.Point(10, 12);
            this.m_cboCheckBox19.Name = "m_cboCheckBox19";
            this.m_cboCheckBox19.Size = new System.Drawing.Size(54, 18);
            this.m_cboCheckBox19.TabIndex = 0;
            this.m_cboCheckBox19.Text = "再障";
            this.m_cboCheckBox19.UseVisualStyleBackColor = true;
            // 
            // panel352
            // 
            this.panel352.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel352.Controls.Add(this.m_lblLabel11);
            this.panel352.Controls.Add(this.m_cboCheckBox20);
            this.panel352.Location = new System.Drawing.Point(202, 19);
            this.panel352.Name = "panel352";
            this.panel352.Size = new System.Drawing.Size(200, 61);
            this.panel352.TabIndex = 5;
            // 
            // m_lblLabel11
            // 
            this.m_lblLabel11.AutoSize = true;
            this.m_lblLabel11.Location = new System.Drawing.Point(24, 34);
            this.m_lblLabel11.Name = "m_lblLabel11";
            this.m_lblLabel11.Size = new System.Drawing.Size(77, 14);
            this.m_lblLabel11.TabIndex = 2;
            this.m_lblLabel11.Text = "血小板<5万";
            // 
            // m_cboCheckBox20
            // 
            this.m_cboCheckBox20.AccessibleDescription = "重度贫血(Hb<6克),血小板<5万";
            this.m_cboCheckBox20.AutoSize = true;
            this.m_cboCheckBox20.Location = new System.Drawing.Point(6, 12);
            this.m_cboCheckBox20.Name = "m_cboCheckBox20";
            this.m_cboCheckBox20.Size = new System.Drawing.Size(138, 18);
            this.m_cboCheckBox20.TabIndex = 0;
            this.m_cboCheckBox20.Text = "重度贫血(Hb<6克)";
            this.m_cboCheckBox20.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel341);
            this.groupBox4.Controls.Add(this.panel343);
            this.groupBox4.Controls.Add(this.panel342);
            this.groupBox4.Location = new System.Drawing.Point(5, 311);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(606, 83);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "呼吸道疾病";
            // 
            // panel341
            // 
            this.panel341.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel341.Controls.Add(this.checkBox17);
            this.panel341.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel341.Location = new System.Drawing.Point(3, 19);
            this.panel341.Name = "panel341";
            this.panel341.Size = new System.Drawing.Size(200, 61);
            this.panel341.TabIndex = 4;
            // 
            // checkBox17
            // 
            this.checkBox17.AccessibleDescription = "肺结核稳定型";
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(4, 12);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(110, 18);
            this.checkBox17.TabIndex = 0;
            this.checkBox17.Text = "肺结核稳定型";
            this.checkBox17.UseVisualStyleBackColor = true;
            // 
            // panel343
            // 
            this.panel343.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel343.Controls.Add(this.m_lblLabel10);
            this.panel343.Controls.Add(this.m_cboCheckBox13);
            this.panel343.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel343.Location = new System.Drawing.Point(401, 19);
            this.panel343.Name = "panel343";
            this.panel343.Size = new System.Drawing.Size(202, 61);
            this.panel343.TabIndex = 6;
            // 
            // m_lblLabel10
            // 
            this.m_lblLabel10.AutoSize = true;
            this.m_lblLabel10.Location = new System.Drawing.Point(27, 34);
            this.m_lblLabel10.Name = "m_lblLabel10";
            this.m_lblLabel10.Size = new System.Drawing.Size(147, 14);
            this.m_lblLabel10.TabIndex = 1;
            this.m_lblLabel10.Text = "结核哮喘伴肺功能不全";
            // 
            // m_cboCheckBox13
            // 
            this.m_cboCheckBox13.AccessibleDescription = "开放性肺结核,粟粒肺性结核哮喘伴肺功能不全";
            this.m_cboCheckBox13.AutoSize = true;
            this.m_cboCheckBox13.Location = new System.Drawing.Point(10, 12);
            this.m_cboCheckBox13.Name = "m_cboCheckBox13";
            this.m_cboCheckBox13.Size = new System.Drawing.Size(173, 18);
            this.m_cboCheckBox13.TabIndex = 0;
            this.m_cboCheckBox13.Text = "开放性肺结核,粟粒肺性";
            this.m_cboCheckBox13.UseVisualStyleBackColor = true;
            // 
            // panel342
            // 
            this.panel342.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel342.Controls.Add(this.checkBox15);
            this.panel342.Location = new System.Drawing.Point(202, 19);
            this.panel342.Name = "panel342";
            this.panel342.Size = new System.Drawing.Size(200, 61);
            this.panel342.TabIndex = 5;
            // 
            // checkBox15
            // 
            this.checkBox15.AccessibleDescription = "肺结核活动型,哮喘";
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(6, 12);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(145, 18);
            this.checkBox15.TabIndex = 0;
            this.checkBox15.Text = "肺结核活动型,哮喘";
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel331);
            this.groupBox3.Controls.Add(this.panel333);
            this.groupBox3.Controls.Add(this.panel332);
            this.groupBox3.Location = new System.Drawing.Point(5, 247);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(606, 62);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "肾病";
            // 
            // panel331
            // 
            this.panel331.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel331.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel331.Location = new System.Drawing.Point(3, 19);
            this.panel331.Name = "panel331";
            this.panel331.Size = new System.Drawing.Size(200, 40);
            this.panel331.TabIndex = 4;
            // 
            // panel333
            // 
            this.panel333.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel333.Controls.Add(this.checkBox14);
            this.panel333.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel333.Location = new System.Drawing.Point(401, 19);
            this.panel333.Name = "panel333";
            this.panel333.Size = new System.Drawing.Size(202, 40);
            this.panel333.TabIndex = 6;
            // 
            // checkBox14
            // 
            this.checkBox14.AccessibleDescription = "肾炎伴肾功能重度损害";
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(10, 12);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(166, 18);
            this.checkBox14.TabIndex = 0;
            this.checkBox14.Text = "肾炎伴肾功能重度损害";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // panel332
            // 
            this.panel332.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel332.Controls.Add(this.checkBox16);
            this.panel332.Location = new System.Drawing.Point(202, 19);
            this.panel332.Name = "panel332";
            this.panel332.Size = new System.Drawing.Size(200, 40);
            this.panel332.TabIndex = 5;
            // 
            // checkBox16
            // 
            this.checkBox16.AccessibleDescription = "肾炎伴肾功能轻度损害";
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(6, 12);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(166, 18);
            this.checkBox16.TabIndex = 0;
            this.checkBox16.Text = "肾炎伴肾功能轻度损害";
            this.checkBox16.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel321);
            this.groupBox2.Controls.Add(this.panel323);
            this.groupBox2.Controls.Add(this.panel322);
            this.groupBox2.Location = new System.Drawing.Point(5, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(606, 88);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "肝病";
            // 
            // panel321
            // 
            this.panel321.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel321.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel321.Location = new System.Drawing.Point(3, 19);
            this.panel321.Name = "panel321";
            this.panel321.Size = new System.Drawing.Size(200, 66);
            this.panel321.TabIndex = 4;
            // 
            // panel323
            // 
            this.panel323.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel323.Controls.Add(this.m_lblLabel35);
            this.panel323.Controls.Add(this.m_cboCheckBox11);
            this.panel323.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel323.Location = new System.Drawing.Point(401, 19);
            this.panel323.Name = "panel323";
            this.panel323.Size = new System.Drawing.Size(202, 66);
            this.panel323.TabIndex = 6;
            // 
            // m_lblLabel35
            // 
            this.m_lblLabel35.AutoSize = true;
            this.m_lblLabel35.Location = new System.Drawing.Point(27, 35);
            this.m_lblLabel35.Name = "m_lblLabel35";
            this.m_lblLabel35.Size = new System.Drawing.Size(77, 14);
            this.m_lblLabel35.TabIndex = 2;
            this.m_lblLabel35.Text = "急性脂肪肝";
            // 
            // m_cboCheckBox11
            // 
            this.m_cboCheckBox11.AccessibleDescription = "重症肝炎,急性脂肪肝";
            this.m_cboCheckBox11.AutoSize = true;
            this.m_cboCheckBox11.Location = new System.Drawing.Point(10, 12);
            this.m_cboCheckBox11.Name = "m_cboCheckBox11";
            this.m_cboCheckBox11.Size = new System.Drawing.Size(82, 18);
            this.m_cboCheckBox11.TabIndex = 0;
            this.m_cboCheckBox11.Text = "重症肝炎";
            this.m_cboCheckBox11.UseVisualStyleBackColor = true;
            // 
            // panel322
            // 
            this.panel322.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel322.Controls.Add(this.m_lblLabel34);
            this.panel322.Controls.Add(this.m_cboCheckBox9);
            this.panel322.Location = new System.Drawing.Point(202, 19);
            this.panel322.Name = "panel322";
            this.panel322.Size = new System.Drawing.Size(200, 66);
            this.panel322.TabIndex = 5;
            // 
            // m_lblLabel34
            // 
            this.m_lblLabel34.AutoSize = true;
            this.m_lblLabel34.Location = new System.Drawing.Point(23, 34);
            this.m_lblLabel34.Name = "m_lblLabel34";
            this.m_lblLabel34.Size = new System.Drawing.Size(133, 14);
            this.m_lblLabel34.TabIndex = 2;
            this.m_lblLabel34.Text = "急性肝炎或慢性肝炎";
            // 
            // m_cboCheckBox9
            // 
            this.m_cboCheckBox9.AccessibleDescription = "肝内胆汁淤积症(ICP),急性肝炎或慢性肝炎";
            this.m_cboCheckBox9.AutoSize = true;
            this.m_cboCheckBox9.Location = new System.Drawing.Point(6, 12);
            this.m_cboCheckBox9.Name = "m_cboCheckBox9";
            this.m_cboCheckBox9.Size = new System.Drawing.Size(159, 18);
            this.m_cboCheckBox9.TabIndex = 0;
            this.m_cboCheckBox9.Text = "肝内胆汁淤积症(ICP)";
            this.m_cboCheckBox9.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(403, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 24);
            this.label9.TabIndex = 3;
            this.label9.Text = "20分(C级)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(203, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 24);
            this.label8.TabIndex = 2;
            this.label8.Text = "10分(B级)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 24);
            this.label7.TabIndex = 1;
            this.label7.Text = "5分(A级)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel313);
            this.groupBox1.Controls.Add(this.panel312);
            this.groupBox1.Controls.Add(this.panel311);
            this.groupBox1.Location = new System.Drawing.Point(5, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 121);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "心血管病";
            // 
            // panel313
            // 
            this.panel313.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel313.Controls.Add(this.m_lblLabel16);
            this.panel313.Controls.Add(this.m_cboCheckBox2);
            this.panel313.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel313.Location = new System.Drawing.Point(401, 19);
            this.panel313.Name = "panel313";
            this.panel313.Size = new System.Drawing.Size(202, 99);
            this.panel313.TabIndex = 2;
            // 
            // m_lblLabel16
            // 
            this.m_lblLabel16.AutoSize = true;
            this.m_lblLabel16.Location = new System.Drawing.Point(29, 37);
            this.m_lblLabel16.Name = "m_lblLabel16";
            this.m_lblLabel16.Size = new System.Drawing.Size(133, 14);
            this.m_lblLabel16.TabIndex = 2;
            this.m_lblLabel16.Text = "房颤、先心(紫绀型)";
            // 
            // m_cboCheckBox2
            // 
            this.m_cboCheckBox2.AccessibleDescription = "心脏病心功能I-IV级,房颤、先心(紫绀型)";
            this.m_cboCheckBox2.AutoSize = true;
            this.m_cboCheckBox2.Location = new System.Drawing.Point(10, 14);
            this.m_cboCheckBox2.Name = "m_cboCheckBox2";
            this.m_cboCheckBox2.Size = new System.Drawing.Size(152, 18);
            this.m_cboCheckBox2.TabIndex = 0;
            this.m_cboCheckBox2.Text = "心脏病心功能I-IV级";
            this.m_cboCheckBox2.UseVisualStyleBackColor = true;
            // 
            // panel312
            // 
            this.panel312.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel312.Controls.Add(this.label6);
            this.panel312.Controls.Add(this.m_lblLabel6);
            this.panel312.Controls.Add(this.m_lblLabel5);
            this.panel312.Controls.Add(this.m_lblLabel4);
            this.panel312.Controls.Add(this.m_cboCheckBox4);
            this.panel312.Location = new System.Drawing.Point(202, 19);
            this.panel312.Name = "panel312";
            this.panel312.Size = new System.Drawing.Size(200, 99);
            this.panel312.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 14);
            this.label6.TabIndex = 4;
            // 
            // m_lblLabel6
            // 
            this.m_lblLabel6.AutoSize = true;
            this.m_lblLabel6.Location = new System.Drawing.Point(23, 76);
            this.m_lblLabel6.Name = "m_lblLabel6";
            this.m_lblLabel6.Size = new System.Drawing.Size(98, 14);
            this.m_lblLabel6.TabIndex = 3;
            this.m_lblLabel6.Text = "遗症,心律失常";
            // 
            // m_lblLabel5
            // 
            this.m_lblLabel5.AutoSize = true;
            this.m_lblLabel5.Location = new System.Drawing.Point(23, 56);
            this.m_lblLabel5.Name = "m_lblLabel5";
            this.m_lblLabel5.Size = new System.Drawing.Size(168, 14);
            this.m_lblLabel5.TabIndex = 2;
            this.m_lblLabel5.Text = "病,心功能I-II级心肌炎后";
            // 
            // m_lblLabel4
            // 
            this.m_lblLabel4.AutoSize = true;
            this.m_lblLabel4.Location = new System.Drawing.Point(23, 37);
            this.m_lblLabel4.Name = "m_lblLabel4";
            this.m_lblLabel4.Size = new System.Drawing.Size(175, 14);
            this.m_lblLabel4.TabIndex = 1;
            this.m_lblLabel4.Text = "13.3Kap(160/100mmHg)心脏";
            // 
            // m_cboCheckBox4
            // 
            this.m_cboCheckBox4.AccessibleDescription = "原发性高血压,BP持续21.3/13.3Kap(160/100mmHg)心脏病,心功能I-II级心肌炎后遗症,心律失常";
            this.m_cboCheckBox4.AutoSize = true;
            this.m_cboCheckBox4.Location = new System.Drawing.Point(6, 14);
            this.m_cboCheckBox4.Name = "m_cboCheckBox4";
            this.m_cboCheckBox4.Size = new System.Drawing.Size(194, 18);
            this.m_cboCheckBox4.TabIndex = 0;
            this.m_cboCheckBox4.Text = "原发性高血压,BP持续21.3/";
            this.m_cboCheckBox4.UseVisualStyleBackColor = true;
            // 
            // panel311
            // 
            this.panel311.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel311.Controls.Add(this.m_lblLabel1);
            this.panel311.Controls.Add(this.m_cboCheckBox1);
            this.panel311.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel311.Location = new System.Drawing.Point(3, 19);
            this.panel311.Name = "panel311";
            this.panel311.Size = new System.Drawing.Size(200, 99);
            this.panel311.TabIndex = 0;
            // 
            // m_lblLabel1
            // 
            this.m_lblLabel1.AutoSize = true;
            this.m_lblLabel1.Location = new System.Drawing.Point(10, 37);
            this.m_lblLabel1.Name = "m_lblLabel1";
            this.m_lblLabel1.Size = new System.Drawing.Size(189, 14);
            this.m_lblLabel1.TabIndex = 4;
            this.m_lblLabel1.Text = "/12Kap(130/90mmHg)心肌炎史";
            // 
            // m_cboCheckBox1
            // 
            this.m_cboCheckBox1.AccessibleDescription = "原发性高血压,BP持续>17.3/12Kap(130/90mmHg)心肌炎史";
            this.m_cboCheckBox1.AutoSize = true;
            this.m_cboCheckBox1.Location = new System.Drawing.Point(4, 14);
            this.m_cboCheckBox1.Name = "m_cboCheckBox1";
            this.m_cboCheckBox1.Size = new System.Drawing.Size(194, 18);
            this.m_cboCheckBox1.TabIndex = 1;
            this.m_cboCheckBox1.Text = "原发性高血压,BP持续>17.3";
            this.m_cboCheckBox1.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage4.Controls.Add(this.label36);
            this.tabPage4.Controls.Add(this.label37);
            this.tabPage4.Controls.Add(this.label38);
            this.tabPage4.Controls.Add(this.groupBox18);
            this.tabPage4.Controls.Add(this.groupBox17);
            this.tabPage4.Controls.Add(this.groupBox16);
            this.tabPage4.Controls.Add(this.groupBox9);
            this.tabPage4.Controls.Add(this.groupBox10);
            this.tabPage4.Controls.Add(this.groupBox11);
            this.tabPage4.Controls.Add(this.groupBox12);
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.label39);
            this.tabPage4.Controls.Add(this.label40);
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(637, 336);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "妊娠合发症";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(403, 7);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(200, 24);
            this.label36.TabIndex = 29;
            this.label36.Text = "20分(C级)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(203, 7);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(200, 24);
            this.label37.TabIndex = 28;
            this.label37.Text = "10分(B级)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(5, 7);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(200, 24);
            this.label38.TabIndex = 27;
            this.label38.Text = "5分(A级)";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.panel401);
            this.groupBox18.Controls.Add(this.panel403);
            this.groupBox18.Controls.Add(this.panel402);
            this.groupBox18.Location = new System.Drawing.Point(3, 596);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(606, 56);
            this.groupBox18.TabIndex = 26;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "母子血型不合";
            // 
            // panel401
            // 
            this.panel401.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel401.Controls.Add(this.checkBox62);
            this.panel401.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel401.Location = new System.Drawing.Point(3, 19);
            this.panel401.Name = "panel401";
            this.panel401.Size = new System.Drawing.Size(200, 34);
            this.panel401.TabIndex = 4;
            // 
            // checkBox62
            // 
            this.checkBox62.AccessibleDescription = "ABO溶血症";
            this.checkBox62.AutoSize = true;
            this.checkBox62.Location = new System.Drawing.Point(8, 6);
            this.checkBox62.Name = "checkBox62";
            this.checkBox62.Size = new System.Drawing.Size(89, 18);
            this.checkBox62.TabIndex = 0;
            this.checkBox62.Text = "ABO溶血症";
            this.checkBox62.UseVisualStyleBackColor = true;
            // 
            // panel403
            // 
            this.panel403.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel403.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel403.Location = new System.Drawing.Point(401, 19);
            this.panel403.Name = "panel403";
            this.panel403.Size = new System.Drawing.Size(202, 34);
            this.panel403.TabIndex = 6;
            // 
            // panel402
            // 
            this.panel402.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel402.Controls.Add(this.checkBox66);
            this.panel402.Location = new System.Drawing.Point(202, 19);
            this.panel402.Name = "panel402";
            this.panel402.Size = new System.Drawing.Size(200, 34);
            this.panel402.TabIndex = 5;
            // 
            // checkBox66
            // 
            this.checkBox66.AccessibleDescription = "Rh溶血症";
            this.checkBox66.AutoSize = true;
            this.checkBox66.Location = new System.Drawing.Point(6, 8);
            this.checkBox66.Name = "checkBox66";
            this.checkBox66.Size = new System.Drawing.Size(82, 18);
            this.checkBox66.TabIndex = 0;
            this.checkBox66.Text = "Rh溶血症";
            this.checkBox66.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.panel491);
            this.groupBox17.Controls.Add(this.panel493);
            this.groupBox17.Controls.Add(this.panel492);
            this.groupBox17.Location = new System.Drawing.Point(2, 536);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(606, 56);
            this.groupBox17.TabIndex = 25;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "胎动";
            // 
            // panel491
            // 
            this.panel491.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel491.Controls.Add(this.checkBox59);
            this.panel491.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel491.Location = new System.Drawing.Point(3, 19);
            this.panel491.Name = "panel491";
            this.panel491.Size = new System.Drawing.Size(200, 34);
            this.panel491.TabIndex = 4;
            // 
            // checkBox59
            // 
            this.checkBox59.AccessibleDescription = "胎动<10次/12小时";
            this.checkBox59.AutoSize = true;
            this.checkBox59.Location = new System.Drawing.Point(8, 6);
            this.checkBox59.Name = "checkBox59";
            this.checkBox59.Size = new System.Drawing.Size(138, 18);
            this.checkBox59.TabIndex = 0;
            this.checkBox59.Text = "胎动<10次/12小时";
            this.checkBox59.UseVisualStyleBackColor = true;
            // 
            // panel493
            // 
            this.panel493.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel493.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel493.Location = new System.Drawing.Point(401, 19);
            this.panel493.Name = "panel493";
            this.panel493.Size = new System.Drawing.Size(202, 34);
            this.panel493.TabIndex = 6;
            // 
            // panel492
            // 
            this.panel492.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel492.Controls.Add(this.checkBox65);
            this.panel492.Location = new System.Drawing.Point(202, 19);
            this.panel492.Name = "panel492";
            this.panel492.Size = new System.Drawing.Size(200, 34);
            this.panel492.TabIndex = 5;
            // 
            // checkBox65
            // 
            this.checkBox65.AccessibleDescription = "胎动消失";
            this.checkBox65.AutoSize = true;
            this.checkBox65.Location = new System.Drawing.Point(6, 7);
            this.checkBox65.Name = "checkBox65";
            this.checkBox65.Size = new System.Drawing.Size(82, 18);
            this.checkBox65.TabIndex = 0;
            this.checkBox65.Text = "胎动消失";
            this.checkBox65.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.panel481);
            this.groupBox16.Controls.Add(this.panel483);
            this.groupBox16.Controls.Add(this.panel482);
            this.groupBox16.Location = new System.Drawing.Point(2, 476);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(606, 56);
            this.groupBox16.TabIndex = 24;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "IUGR";
            // 
            // panel481
            // 
            this.panel481.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel481.Controls.Add(this.checkBox58);
            this.panel481.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel481.Location = new System.Drawing.Point(3, 19);
            this.panel481.Name = "panel481";
            this.panel481.Size = new System.Drawing.Size(200, 34);
            this.panel481.TabIndex = 4;
            // 
            // checkBox58
            // 
            this.checkBox58.AccessibleDescription = "宫高为第10百分位";
            this.checkBox58.AutoSize = true;
            this.checkBox58.Location = new System.Drawing.Point(8, 6);
            this.checkBox58.Name = "checkBox58";
            this.checkBox58.Size = new System.Drawing.Size(138, 18);
            this.checkBox58.TabIndex = 0;
            this.checkBox58.Text = "宫高为第10百分位";
            this.checkBox58.UseVisualStyleBackColor = true;
            // 
            // panel483
            // 
            this.panel483.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel483.Controls.Add(this.checkBox38);
            this.panel483.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel483.Location = new System.Drawing.Point(401, 19);
            this.panel483.Name = "panel483";
            this.panel483.Size = new System.Drawing.Size(202, 34);
            this.panel483.TabIndex = 6;
            // 
            // checkBox38
            // 
            this.checkBox38.AccessibleDescription = "宫高<第5百分位";
            this.checkBox38.AutoSize = true;
            this.checkBox38.Location = new System.Drawing.Point(7, 6);
            this.checkBox38.Name = "checkBox38";
            this.checkBox38.Size = new System.Drawing.Size(124, 18);
            this.checkBox38.TabIndex = 0;
            this.checkBox38.Text = "宫高<第5百分位";
            this.checkBox38.UseVisualStyleBackColor = true;
            // 
            // panel482
            // 
            this.panel482.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel482.Controls.Add(this.checkBox47);
            this.panel482.Location = new System.Drawing.Point(202, 19);
            this.panel482.Name = "panel482";
            this.panel482.Size = new System.Drawing.Size(200, 34);
            this.panel482.TabIndex = 5;
            // 
            // checkBox47
            // 
            this.checkBox47.AccessibleDescription = "宫高为<第10百分位";
            this.checkBox47.AutoSize = true;
            this.checkBox47.Location = new System.Drawing.Point(6, 6);
            this.checkBox47.Name = "checkBox47";
            this.checkBox47.Size = new System.Drawing.Size(145, 18);
            this.checkBox47.TabIndex = 0;
            this.checkBox47.Text = "宫高为<第10百分位";
            this.checkBox47.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.panel471);
            this.groupBox9.Controls.Add(this.panel473);
            this.groupBox9.Controls.Add(this.panel472);
            this.groupBox9.Location = new System.Drawing.Point(2, 416);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(606, 56);
            this.groupBox9.TabIndex = 23;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "双胎,巨大儿";
            // 
            // panel471
            // 
            this.panel471.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel471.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel471.Location = new System.Drawing.Point(3, 19);
            this.panel471.Name = "panel471";
            this.panel471.Size = new System.Drawing.Size(200, 34);
            this.panel471.TabIndex = 4;
            // 
            // panel473
            // 
            this.panel473.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel473.Controls.Add(this.checkBox39);
            this.panel473.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel473.Location = new System.Drawing.Point(401, 19);
            this.panel473.Name = "panel473";
            this.panel473.Size = new System.Drawing.Size(202, 34);
            this.panel473.TabIndex = 6;
            // 
            // checkBox39
            // 
            this.checkBox39.AccessibleDescription = "3胎及以上";
            this.checkBox39.AutoSize = true;
            this.checkBox39.Location = new System.Drawing.Point(7, 9);
            this.checkBox39.Name = "checkBox39";
            this.checkBox39.Size = new System.Drawing.Size(89, 18);
            this.checkBox39.TabIndex = 0;
            this.checkBox39.Text = "3胎及以上";
            this.checkBox39.UseVisualStyleBackColor = true;
            // 
            // panel472
            // 
            this.panel472.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel472.Controls.Add(this.checkBox46);
            this.panel472.Location = new System.Drawing.Point(202, 19);
            this.panel472.Name = "panel472";
            this.panel472.Size = new System.Drawing.Size(200, 34);
            this.panel472.TabIndex = 5;
            // 
            // checkBox46
            // 
            this.checkBox46.AccessibleDescription = "双胎,巨大儿";
            this.checkBox46.AutoSize = true;
            this.checkBox46.Location = new System.Drawing.Point(6, 9);
            this.checkBox46.Name = "checkBox46";
            this.checkBox46.Size = new System.Drawing.Size(103, 18);
            this.checkBox46.TabIndex = 0;
            this.checkBox46.Text = "双胎,巨大儿";
            this.checkBox46.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.panel461);
            this.groupBox10.Controls.Add(this.panel463);
            this.groupBox10.Controls.Add(this.panel462);
            this.groupBox10.Location = new System.Drawing.Point(4, 349);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(606, 63);
            this.groupBox10.TabIndex = 22;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "羊水量异常";
            // 
            // panel461
            // 
            this.panel461.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel461.Controls.Add(this.checkBox55);
            this.panel461.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel461.Location = new System.Drawing.Point(3, 19);
            this.panel461.Name = "panel461";
            this.panel461.Size = new System.Drawing.Size(200, 41);
            this.panel461.TabIndex = 4;
            // 
            // checkBox55
            // 
            this.checkBox55.AccessibleDescription = "羊水过多";
            this.checkBox55.AutoSize = true;
            this.checkBox55.Location = new System.Drawing.Point(8, 7);
            this.checkBox55.Name = "checkBox55";
            this.checkBox55.Size = new System.Drawing.Size(82, 18);
            this.checkBox55.TabIndex = 0;
            this.checkBox55.Text = "羊水过多";
            this.checkBox55.UseVisualStyleBackColor = true;
            // 
            // panel463
            // 
            this.panel463.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel463.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel463.Location = new System.Drawing.Point(401, 19);
            this.panel463.Name = "panel463";
            this.panel463.Size = new System.Drawing.Size(202, 41);
            this.panel463.TabIndex = 6;
            // 
            // panel462
            // 
            this.panel462.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel462.Controls.Add(this.checkBox48);
            this.panel462.Location = new System.Drawing.Point(202, 19);
            this.panel462.Name = "panel462";
            this.panel462.Size = new System.Drawing.Size(200, 41);
            this.panel462.TabIndex = 5;
            // 
            // checkBox48
            // 
            this.checkBox48.AccessibleDescription = "羊水过多伴症状或羊水过少";
            this.checkBox48.AutoSize = true;
            this.checkBox48.Location = new System.Drawing.Point(6, 12);
            this.checkBox48.Name = "checkBox48";
            this.checkBox48.Size = new System.Drawing.Size(194, 18);
            this.checkBox48.TabIndex = 0;
            this.checkBox48.Text = "羊水过多伴症状或羊水过少";
            this.checkBox48.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel451);
            this.groupBox11.Controls.Add(this.panel453);
            this.groupBox11.Controls.Add(this.panel452);
            this.groupBox11.Location = new System.Drawing.Point(2, 284);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(606, 61);
            this.groupBox11.TabIndex = 21;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "产前出血";
            // 
            // panel451
            // 
            this.panel451.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel451.Controls.Add(this.checkBox49);
            this.panel451.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel451.Location = new System.Drawing.Point(3, 19);
            this.panel451.Name = "panel451";
            this.panel451.Size = new System.Drawing.Size(200, 39);
            this.panel451.TabIndex = 4;
            // 
            // checkBox49
            // 
            this.checkBox49.AccessibleDescription = "产前出血(28孕周前)";
            this.checkBox49.AutoSize = true;
            this.checkBox49.Location = new System.Drawing.Point(8, 12);
            this.checkBox49.Name = "checkBox49";
            this.checkBox49.Size = new System.Drawing.Size(152, 18);
            this.checkBox49.TabIndex = 0;
            this.checkBox49.Text = "产前出血(28孕周前)";
            this.checkBox49.UseVisualStyleBackColor = true;
            // 
            // panel453
            // 
            this.panel453.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel453.Controls.Add(this.checkBox50);
            this.panel453.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel453.Location = new System.Drawing.Point(401, 19);
            this.panel453.Name = "panel453";
            this.panel453.Size = new System.Drawing.Size(202, 39);
            this.panel453.TabIndex = 6;
            // 
            // checkBox50
            // 
            this.checkBox50.AccessibleDescription = "中央性前置胎盘,胎盘早剥";
            this.checkBox50.AutoSize = true;
            this.checkBox50.Location = new System.Drawing.Point(7, 12);
            this.checkBox50.Name = "checkBox50";
            this.checkBox50.Size = new System.Drawing.Size(187, 18);
            this.checkBox50.TabIndex = 0;
            this.checkBox50.Text = "中央性前置胎盘,胎盘早剥";
            this.checkBox50.UseVisualStyleBackColor = true;
            // 
            // panel452
            // 
            this.panel452.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel452.Controls.Add(this.checkBox51);
            this.panel452.Location = new System.Drawing.Point(202, 19);
            this.panel452.Name = "panel452";
            this.panel452.Size = new System.Drawing.Size(200, 39);
            this.panel452.TabIndex = 5;
            // 
            // checkBox51
            // 
            this.checkBox51.AccessibleDescription = "产前出血(》28孕周)";
            this.checkBox51.AutoSize = true;
            this.checkBox51.Location = new System.Drawing.Point(6, 12);
            this.checkBox51.Name = "checkBox51";
            this.checkBox51.Size = new System.Drawing.Size(152, 18);
            this.checkBox51.TabIndex = 0;
            this.checkBox51.Text = "产前出血(》28孕周)";
            this.checkBox51.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.panel441);
            this.groupBox12.Controls.Add(this.panel443);
            this.groupBox12.Controls.Add(this.panel442);
            this.groupBox12.Location = new System.Drawing.Point(3, 224);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(606, 56);
            this.groupBox12.TabIndex = 20;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "妊高症";
            // 
            // panel441
            // 
            this.panel441.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel441.Controls.Add(this.checkBox52);
            this.panel441.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel441.Location = new System.Drawing.Point(3, 19);
            this.panel441.Name = "panel441";
            this.panel441.Size = new System.Drawing.Size(200, 34);
            this.panel441.TabIndex = 4;
            // 
            // checkBox52
            // 
            this.checkBox52.AccessibleDescription = "轻度妊高症";
            this.checkBox52.AutoSize = true;
            this.checkBox52.Location = new System.Drawing.Point(8, 9);
            this.checkBox52.Name = "checkBox52";
            this.checkBox52.Size = new System.Drawing.Size(96, 18);
            this.checkBox52.TabIndex = 0;
            this.checkBox52.Text = "轻度妊高症";
            this.checkBox52.UseVisualStyleBackColor = true;
            // 
            // panel443
            // 
            this.panel443.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel443.Controls.Add(this.checkBox53);
            this.panel443.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel443.Location = new System.Drawing.Point(401, 19);
            this.panel443.Name = "panel443";
            this.panel443.Size = new System.Drawing.Size(202, 34);
            this.panel443.TabIndex = 6;
            // 
            // checkBox53
            // 
            this.checkBox53.AccessibleDescription = "先兆子痫与子痫";
            this.checkBox53.AutoSize = true;
            this.checkBox53.Location = new System.Drawing.Point(7, 9);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.Size = new System.Drawing.Size(124, 18);
            this.checkBox53.TabIndex = 0;
            this.checkBox53.Text = "先兆子痫与子痫";
            this.checkBox53.UseVisualStyleBackColor = true;
            // 
            // panel442
            // 
            this.panel442.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel442.Controls.Add(this.checkBox54);
            this.panel442.Location = new System.Drawing.Point(202, 19);
            this.panel442.Name = "panel442";
            this.panel442.Size = new System.Drawing.Size(200, 34);
            this.panel442.TabIndex = 5;
            // 
            // checkBox54
            // 
            this.checkBox54.AccessibleDescription = "中度妊高症";
            this.checkBox54.AutoSize = true;
            this.checkBox54.Location = new System.Drawing.Point(6, 9);
            this.checkBox54.Name = "checkBox54";
            this.checkBox54.Size = new System.Drawing.Size(96, 18);
            this.checkBox54.TabIndex = 0;
            this.checkBox54.Text = "中度妊高症";
            this.checkBox54.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.panel431);
            this.groupBox13.Controls.Add(this.panel433);
            this.groupBox13.Controls.Add(this.panel432);
            this.groupBox13.Location = new System.Drawing.Point(3, 158);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(606, 62);
            this.groupBox13.TabIndex = 19;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "过期妊娠";
            // 
            // panel431
            // 
            this.panel431.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel431.Controls.Add(this.checkBox57);
            this.panel431.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel431.Location = new System.Drawing.Point(3, 19);
            this.panel431.Name = "panel431";
            this.panel431.Size = new System.Drawing.Size(200, 40);
            this.panel431.TabIndex = 4;
            // 
            // checkBox57
            // 
            this.checkBox57.AccessibleDescription = "》42孕周";
            this.checkBox57.AutoSize = true;
            this.checkBox57.Location = new System.Drawing.Point(8, 12);
            this.checkBox57.Name = "checkBox57";
            this.checkBox57.Size = new System.Drawing.Size(82, 18);
            this.checkBox57.TabIndex = 0;
            this.checkBox57.Text = "》42孕周";
            this.checkBox57.UseVisualStyleBackColor = true;
            // 
            // panel433
            // 
            this.panel433.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel433.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel433.Location = new System.Drawing.Point(401, 19);
            this.panel433.Name = "panel433";
            this.panel433.Size = new System.Drawing.Size(202, 40);
            this.panel433.TabIndex = 6;
            // 
            // panel432
            // 
            this.panel432.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel432.Controls.Add(this.checkBox56);
            this.panel432.Location = new System.Drawing.Point(202, 19);
            this.panel432.Name = "panel432";
            this.panel432.Size = new System.Drawing.Size(200, 40);
            this.panel432.TabIndex = 5;
            // 
            // checkBox56
            // 
            this.checkBox56.AccessibleDescription = "》42孕周胎盘功能低下";
            this.checkBox56.AutoSize = true;
            this.checkBox56.Location = new System.Drawing.Point(6, 12);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.Size = new System.Drawing.Size(166, 18);
            this.checkBox56.TabIndex = 0;
            this.checkBox56.Text = "》42孕周胎盘功能低下";
            this.checkBox56.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.panel421);
            this.groupBox14.Controls.Add(this.panel423);
            this.groupBox14.Controls.Add(this.panel422);
            this.groupBox14.Location = new System.Drawing.Point(3, 93);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(606, 61);
            this.groupBox14.TabIndex = 18;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "先兆早产,胎膜早破";
            // 
            // panel421
            // 
            this.panel421.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel421.Controls.Add(this.checkBox61);
            this.panel421.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel421.Location = new System.Drawing.Point(3, 19);
            this.panel421.Name = "panel421";
            this.panel421.Size = new System.Drawing.Size(200, 39);
            this.panel421.TabIndex = 4;
            // 
            // checkBox61
            // 
            this.checkBox61.AccessibleDescription = "34~36孕周";
            this.checkBox61.AutoSize = true;
            this.checkBox61.Location = new System.Drawing.Point(8, 12);
            this.checkBox61.Name = "checkBox61";
            this.checkBox61.Size = new System.Drawing.Size(89, 18);
            this.checkBox61.TabIndex = 0;
            this.checkBox61.Text = "34~36孕周";
            this.checkBox61.UseVisualStyleBackColor = true;
            // 
            // panel423
            // 
            this.panel423.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel423.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel423.Location = new System.Drawing.Point(401, 19);
            this.panel423.Name = "panel423";
            this.panel423.Size = new System.Drawing.Size(202, 39);
            this.panel423.TabIndex = 6;
            // 
            // panel422
            // 
            this.panel422.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel422.Controls.Add(this.checkBox60);
            this.panel422.Location = new System.Drawing.Point(202, 19);
            this.panel422.Name = "panel422";
            this.panel422.Size = new System.Drawing.Size(200, 39);
            this.panel422.TabIndex = 5;
            // 
            // checkBox60
            // 
            this.checkBox60.AccessibleDescription = "<34孕周";
            this.checkBox60.AutoSize = true;
            this.checkBox60.Location = new System.Drawing.Point(6, 12);
            this.checkBox60.Name = "checkBox60";
            this.checkBox60.Size = new System.Drawing.Size(75, 18);
            this.checkBox60.TabIndex = 0;
            this.checkBox60.Text = "<34孕周";
            this.checkBox60.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(410, -124);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(200, 24);
            this.label39.TabIndex = 17;
            this.label39.Text = "20分(C级)";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(207, -124);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(200, 24);
            this.label40.TabIndex = 16;
            this.label40.Text = "10分(B级)";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(5, -124);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(200, 24);
            this.label41.TabIndex = 15;
            this.label41.Text = "5分(A级)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.panel413);
            this.groupBox15.Controls.Add(this.panel412);
            this.groupBox15.Controls.Add(this.panel411);
            this.groupBox15.Location = new System.Drawing.Point(3, 35);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(606, 54);
            this.groupBox15.TabIndex = 14;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "胎位不正";
            // 
            // panel413
            // 
            this.panel413.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel413.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel413.Location = new System.Drawing.Point(401, 19);
            this.panel413.Name = "panel413";
            this.panel413.Size = new System.Drawing.Size(202, 32);
            this.panel413.TabIndex = 2;
            // 
            // panel412
            // 
            this.panel412.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel412.Controls.Add(this.label42);
            this.panel412.Controls.Add(this.checkBox63);
            this.panel412.Location = new System.Drawing.Point(202, 19);
            this.panel412.Name = "panel412";
            this.panel412.Size = new System.Drawing.Size(200, 32);
            this.panel412.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(23, 102);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(0, 14);
            this.label42.TabIndex = 4;
            // 
            // checkBox63
            // 
            this.checkBox63.AccessibleDescription = "》37孕周横位,臂位";
            this.checkBox63.AutoSize = true;
            this.checkBox63.Location = new System.Drawing.Point(6, 9);
            this.checkBox63.Name = "checkBox63";
            this.checkBox63.Size = new System.Drawing.Size(145, 18);
            this.checkBox63.TabIndex = 0;
            this.checkBox63.Text = "》37孕周横位,臂位";
            this.checkBox63.UseVisualStyleBackColor = true;
            // 
            // panel411
            // 
            this.panel411.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel411.Controls.Add(this.checkBox64);
            this.panel411.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel411.Location = new System.Drawing.Point(3, 19);
            this.panel411.Name = "panel411";
            this.panel411.Size = new System.Drawing.Size(200, 32);
            this.panel411.TabIndex = 0;
            // 
            // checkBox64
            // 
            this.checkBox64.AccessibleDescription = "孕32~36孕周横位、臂位";
            this.checkBox64.AutoSize = true;
            this.checkBox64.Location = new System.Drawing.Point(8, 9);
            this.checkBox64.Name = "checkBox64";
            this.checkBox64.Size = new System.Drawing.Size(173, 18);
            this.checkBox64.TabIndex = 1;
            this.checkBox64.Text = "孕32~36孕周横位、臂位";
            this.checkBox64.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage5.Controls.Add(this.panel511);
            this.tabPage5.Controls.Add(this.panel513);
            this.tabPage5.Controls.Add(this.panel512);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(637, 336);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "环境及生活因素";
            // 
            // panel511
            // 
            this.panel511.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel511.Controls.Add(this.m_lblLabel33);
            this.panel511.Controls.Add(this.m_lblLabel32);
            this.panel511.Controls.Add(this.m_lblLabel31);
            this.panel511.Controls.Add(this.m_cboCheckBox40);
            this.panel511.Location = new System.Drawing.Point(5, 34);
            this.panel511.Name = "panel511";
            this.panel511.Size = new System.Drawing.Size(200, 96);
            this.panel511.TabIndex = 16;
            // 
            // m_lblLabel33
            // 
            this.m_lblLabel33.Location = new System.Drawing.Point(15, 63);
            this.m_lblLabel33.Name = "m_lblLabel33";
            this.m_lblLabel33.Size = new System.Drawing.Size(173, 14);
            this.m_lblLabel33.TabIndex = 3;
            this.m_lblLabel33.Text = "卫生条件差,其中有2项者。";
            // 
            // m_lblLabel32
            // 
            this.m_lblLabel32.Location = new System.Drawing.Point(15, 47);
            this.m_lblLabel32.Name = "m_lblLabel32";
            this.m_lblLabel32.Size = new System.Drawing.Size(173, 14);
            this.m_lblLabel32.TabIndex = 2;
            this.m_lblLabel32.Text = "流动人员家庭经济困难、";
            // 
            // m_lblLabel31
            // 
            this.m_lblLabel31.Location = new System.Drawing.Point(15, 31);
            this.m_lblLabel31.Name = "m_lblLabel31";
            this.m_lblLabel31.Size = new System.Drawing.Size(173, 14);
            this.m_lblLabel31.TabIndex = 1;
            this.m_lblLabel31.Text = "酗酒、文盲、无产前检查、";
            // 
            // m_cboCheckBox40
            // 
            this.m_cboCheckBox40.AccessibleDescription = "被动或主动吸烟20支/日,酗酒、文盲、无产前检查、流动人员家庭经济困难、卫生条件差,其中有2项者。";
            this.m_cboCheckBox40.Location = new System.Drawing.Point(15, 12);
            this.m_cboCheckBox40.Name = "m_cboCheckBox40";
            this.m_cboCheckBox40.Size = new System.Drawing.Size(173, 18);
            this.m_cboCheckBox40.TabIndex = 0;
            this.m_cboCheckBox40.Text = "被动或主动吸烟20支/日";
            this.m_cboCheckBox40.UseVisualStyleBackColor = true;
            // 
            // panel513
            // 
            this.panel513.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel513.Location = new System.Drawing.Point(403, 34);
            this.panel513.Name = "panel513";
            this.panel513.Size = new System.Drawing.Size(226, 96);
            this.panel513.TabIndex = 18;
            // 
            // panel512
            // 
            this.panel512.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel512.Controls.Add(this.label26);
            this.panel512.Controls.Add(this.m_lblLabel27);
            this.panel512.Controls.Add(this.m_cboCheckBox45);
            this.panel512.Location = new System.Drawing.Point(204, 34);
            this.panel512.Name = "panel512";
            this.panel512.Size = new System.Drawing.Size(200, 96);
            this.panel512.TabIndex = 17;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 66);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(0, 14);
            this.label26.TabIndex = 2;
            // 
            // m_lblLabel27
            // 
            this.m_lblLabel27.AutoSize = true;
            this.m_lblLabel27.Location = new System.Drawing.Point(7, 33);
            this.m_lblLabel27.Name = "m_lblLabel27";
            this.m_lblLabel27.Size = new System.Drawing.Size(196, 14);
            this.m_lblLabel27.TabIndex = 1;
            this.m_lblLabel27.Text = "化学物理因素,家庭中受歧视。";
            // 
            // m_cboCheckBox45
            // 
            this.m_cboCheckBox45.AccessibleDescription = "早孕期接触农药,放射线等化学物理因素,家庭中受歧视。";
            this.m_cboCheckBox45.AutoSize = true;
            this.m_cboCheckBox45.Location = new System.Drawing.Point(6, 12);
            this.m_cboCheckBox45.Name = "m_cboCheckBox45";
            this.m_cboCheckBox45.Size = new System.Drawing.Size(187, 18);
            this.m_cboCheckBox45.TabIndex = 0;
            this.m_cboCheckBox45.Text = "早孕期接触农药,放射线等";
            this.m_cboCheckBox45.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(403, 7);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(200, 24);
            this.label28.TabIndex = 15;
            this.label28.Text = "20分(C级)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(203, 7);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(200, 24);
            this.label29.TabIndex = 14;
            this.label29.Text = "10分(B级)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(5, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(200, 24);
            this.label30.TabIndex = 13;
            this.label30.Text = "5分(A级)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Location = new System.Drawing.Point(414, 17);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(94, 41);
            this.m_cmdExit.TabIndex = 40;
            this.m_cmdExit.Text = "取消";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            // 
            // m_cmdReset
            // 
            this.m_cmdReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdReset.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdReset.Location = new System.Drawing.Point(136, 17);
            this.m_cmdReset.Name = "m_cmdReset";
            this.m_cmdReset.Size = new System.Drawing.Size(94, 41);
            this.m_cmdReset.TabIndex = 39;
            this.m_cmdReset.Text = "重置";
            this.m_cmdReset.UseVisualStyleBackColor = true;
            this.m_cmdReset.Click += new System.EventHandler(this.m_cmdReset_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSave.Location = new System.Drawing.Point(275, 17);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 41);
            this.m_cmdSave.TabIndex = 39;
            this.m_cmdSave.Text = "确定";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_cmdSave);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.m_cmdReset);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 363);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 74);
            this.panel1.TabIndex = 41;
            // 
            // frmAntePartumGrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(645, 437);
            this.Controls.Add(this.m_tbcControl);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAntePartumGrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高危孕妇产前评分";
            this.m_tbcControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel113.ResumeLayout(false);
            this.panel113.PerformLayout();
            this.panel112.ResumeLayout(false);
            this.panel112.PerformLayout();
            this.panel111.ResumeLayout(false);
            this.panel111.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel211.ResumeLayout(false);
            this.panel211.PerformLayout();
            this.panel212.ResumeLayout(false);
            this.panel212.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panel381.ResumeLayout(false);
            this.panel381.PerformLayout();
            this.panel383.ResumeLayout(false);
            this.panel383.PerformLayout();
            this.panel382.ResumeLayout(false);
            this.panel382.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.panel373.ResumeLayout(false);
            this.panel373.PerformLayout();
            this.panel272.ResumeLayout(false);
            this.panel272.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.panel361.ResumeLayout(false);
            this.panel361.PerformLayout();
            this.panel363.ResumeLayout(false);
            this.panel363.PerformLayout();
            this.panel362.ResumeLayout(false);
            this.panel362.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.panel351.ResumeLayout(false);
            this.panel351.PerformLayout();
            this.panel353.ResumeLayout(false);
            this.panel353.PerformLayout();
            this.panel352.ResumeLayout(false);
            this.panel352.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel341.ResumeLayout(false);
            this.panel341.PerformLayout();
            this.panel343.ResumeLayout(false);
            this.panel343.PerformLayout();
            this.panel342.ResumeLayout(false);
            this.panel342.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel333.ResumeLayout(false);
            this.panel333.PerformLayout();
            this.panel332.ResumeLayout(false);
            this.panel332.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel323.ResumeLayout(false);
            this.panel323.PerformLayout();
            this.panel322.ResumeLayout(false);
            this.panel322.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel313.ResumeLayout(false);
            this.panel313.PerformLayout();
            this.panel312.ResumeLayout(false);
            this.panel312.PerformLayout();
            this.panel311.ResumeLayout(false);
            this.panel311.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.panel401.ResumeLayout(false);
            this.panel401.PerformLayout();
            this.panel402.ResumeLayout(false);
            this.panel402.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.panel491.ResumeLayout(false);
            this.panel491.PerformLayout();
            this.panel492.ResumeLayout(false);
            this.panel492.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.panel481.ResumeLayout(false);
            this.panel481.PerformLayout();
            this.panel483.ResumeLayout(false);
            this.panel483.PerformLayout();
            this.panel482.ResumeLayout(false);
            this.panel482.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.panel473.ResumeLayout(false);
            this.panel473.PerformLayout();
            this.panel472.ResumeLayout(false);
            this.panel472.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.panel461.ResumeLayout(false);
            this.panel461.PerformLayout();
            this.panel462.ResumeLayout(false);
            this.panel462.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.panel451.ResumeLayout(false);
            this.panel451.PerformLayout();
            this.panel453.ResumeLayout(false);
            this.panel453.PerformLayout();
            this.panel452.ResumeLayout(false);
            this.panel452.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.panel441.ResumeLayout(false);
            this.panel441.PerformLayout();
            this.panel443.ResumeLayout(false);
            this.panel443.PerformLayout();
            this.panel442.ResumeLayout(false);
            this.panel442.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.panel431.ResumeLayout(false);
            this.panel431.PerformLayout();
            this.panel432.ResumeLayout(false);
            this.panel432.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.panel421.ResumeLayout(false);
            this.panel421.PerformLayout();
            this.panel422.ResumeLayout(false);
            this.panel422.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.panel412.ResumeLayout(false);
            this.panel412.PerformLayout();
            this.panel411.ResumeLayout(false);
            this.panel411.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel511.ResumeLayout(false);
            this.panel512.ResumeLayout(false);
            this.panel512.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl m_tbcControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel113;
        private System.Windows.Forms.CheckBox checkBox37;
        private System.Windows.Forms.CheckBox checkBox36;
        private System.Windows.Forms.CheckBox checkBox35;
        private System.Windows.Forms.Panel panel112;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.CheckBox checkBox33;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.CheckBox m_cboCheckBox30;
        private System.Windows.Forms.CheckBox checkBox31;
        private System.Windows.Forms.CheckBox checkBox32;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel111;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel211;
        private System.Windows.Forms.CheckBox m_cboCheckBox42;
        private System.Windows.Forms.Panel panel213;
        private System.Windows.Forms.Panel panel212;
        private System.Windows.Forms.Label m_lblLabel44;
        private System.Windows.Forms.Label m_lblLabel41;
        private System.Windows.Forms.CheckBox m_cboCheckBox41;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel381;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.Panel panel383;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.Panel panel382;
        private System.Windows.Forms.Label m_lblLabel15;
        private System.Windows.Forms.CheckBox m_cboCheckBox27;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel371;
        private System.Windows.Forms.Panel panel373;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.Panel panel272;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panel361;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.Panel panel363;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.Panel panel362;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel panel351;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.Panel panel353;
        private System.Windows.Forms.Label m_lblLabel12;
        private System.Windows.Forms.CheckBox m_cboCheckBox19;
        private System.Windows.Forms.Panel panel352;
        private System.Windows.Forms.Label m_lblLabel11;
        private System.Windows.Forms.CheckBox m_cboCheckBox20;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel341;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.Panel panel343;
        private System.Windows.Forms.Label m_lblLabel10;
        private System.Windows.Forms.CheckBox m_cboCheckBox13;
        private System.Windows.Forms.Panel panel342;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel331;
        private System.Windows.Forms.Panel panel333;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.Panel panel332;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel321;
        private System.Windows.Forms.Panel panel323;
        private System.Windows.Forms.CheckBox m_cboCheckBox11;
        private System.Windows.Forms.Panel panel322;
        private System.Windows.Forms.CheckBox m_cboCheckBox9;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel313;
        private System.Windows.Forms.CheckBox m_cboCheckBox2;
        private System.Windows.Forms.Panel panel312;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label m_lblLabel6;
        private System.Windows.Forms.Label m_lblLabel5;
        private System.Windows.Forms.Label m_lblLabel4;
        private System.Windows.Forms.CheckBox m_cboCheckBox4;
        private System.Windows.Forms.Panel panel311;
        private System.Windows.Forms.Label m_lblLabel1;
        private System.Windows.Forms.CheckBox m_cboCheckBox1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Panel panel401;
        private System.Windows.Forms.CheckBox checkBox62;
        private System.Windows.Forms.Panel panel403;
        private System.Windows.Forms.Panel panel402;
        private System.Windows.Forms.CheckBox checkBox66;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Panel panel491;
        private System.Windows.Forms.CheckBox checkBox59;
        private System.Windows.Forms.Panel panel493;
        private System.Windows.Forms.Panel panel492;
        private System.Windows.Forms.CheckBox checkBox65;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Panel panel481;
        private System.Windows.Forms.CheckBox checkBox58;
        private System.Windows.Forms.Panel panel483;
        private System.Windows.Forms.CheckBox checkBox38;
        private System.Windows.Forms.Panel panel482;
        private System.Windows.Forms.CheckBox checkBox47;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel panel471;
        private System.Windows.Forms.Panel panel473;
        private System.Windows.Forms.CheckBox checkBox39;
        private System.Windows.Forms.Panel panel472;
        private System.Windows.Forms.CheckBox checkBox46;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Panel panel461;
        private System.Windows.Forms.CheckBox checkBox55;
        private System.Windows.Forms.Panel panel463;
        private System.Windows.Forms.Panel panel462;
        private System.Windows.Forms.CheckBox checkBox48;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Panel panel451;
        private System.Windows.Forms.CheckBox checkBox49;
        private System.Windows.Forms.Panel panel453;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.Panel panel452;
        private System.Windows.Forms.CheckBox checkBox51;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Panel panel441;
        private System.Windows.Forms.CheckBox checkBox52;
        private System.Windows.Forms.Panel panel443;
        private System.Windows.Forms.CheckBox checkBox53;
        private System.Windows.Forms.Panel panel442;
        private System.Windows.Forms.CheckBox checkBox54;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Panel panel431;
        private System.Windows.Forms.CheckBox checkBox57;
        private System.Windows.Forms.Panel panel433;
        private System.Windows.Forms.Panel panel432;
        private System.Windows.Forms.CheckBox checkBox56;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Panel panel421;
        private System.Windows.Forms.CheckBox checkBox61;
        private System.Windows.Forms.Panel panel423;
        private System.Windows.Forms.Panel panel422;
        private System.Windows.Forms.CheckBox checkBox60;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Panel panel413;
        private System.Windows.Forms.Panel panel412;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox checkBox63;
        private System.Windows.Forms.Panel panel411;
        private System.Windows.Forms.CheckBox checkBox64;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel511;
        private System.Windows.Forms.Label m_lblLabel33;
        private System.Windows.Forms.Label m_lblLabel32;
        private System.Windows.Forms.Label m_lblLabel31;
        private System.Windows.Forms.CheckBox m_cboCheckBox40;
        private System.Windows.Forms.Panel panel513;
        private System.Windows.Forms.Panel panel512;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label m_lblLabel27;
        private System.Windows.Forms.CheckBox m_cboCheckBox45;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.CheckBox checkBox67;
        private System.Windows.Forms.Label m_lblLabel43;
        private System.Windows.Forms.Label m_lblLabel42;
        private System.Windows.Forms.Label m_lblLabel16;
        private System.Windows.Forms.Label m_lblLabel35;
        private System.Windows.Forms.Label m_lblLabel34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button m_cmdReset;
        private System.Windows.Forms.Panel panel1;
    }
}
