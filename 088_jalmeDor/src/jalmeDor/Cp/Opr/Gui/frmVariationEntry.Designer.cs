namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmVariationEntry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVariationEntry));
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cboEffect = new System.Windows.Forms.ComboBox();
            this.lsvVariation = new System.Windows.Forms.ListView();
            this.colNode = new System.Windows.Forms.ColumnHeader();
            this.colVariation = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colEffect = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colMeasures = new System.Windows.Forms.ColumnHeader();
            this.colSolve = new System.Windows.Forms.ColumnHeader();
            this.coldoctor = new System.Windows.Forms.ColumnHeader();
            this.colnurse = new System.Windows.Forms.ColumnHeader();
            this.txtMeasures = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboNode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_cmdQCNurse = new System.Windows.Forms.Button();
            this.m_cmdDoctor = new System.Windows.Forms.Button();
            this.txtQCNurse = new System.Windows.Forms.TextBox();
            this.txtDoctor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSolve = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtmTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cboVariation = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtVariationOtherD4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVariationOtherC7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtVariationOtherB6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVariationOther = new System.Windows.Forms.TextBox();
            this.lsvReason = new System.Windows.Forms.ListView();
            this.clmVariationType = new System.Windows.Forms.ColumnHeader();
            this.clmVariationClass = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(494, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "结果影响:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(933, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(54, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboEffect
            // 
            this.cboEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEffect.FormattingEnabled = true;
            this.cboEffect.Items.AddRange(new object[] {
            "提早出院",
            "推迟出院",
            "中途跳出"});
            this.cboEffect.Location = new System.Drawing.Point(566, 22);
            this.cboEffect.Name = "cboEffect";
            this.cboEffect.Size = new System.Drawing.Size(76, 22);
            this.cboEffect.TabIndex = 2;
            this.cboEffect.DropDown += new System.EventHandler(this.cboEffect_DropDown);
            // 
            // lsvVariation
            // 
            this.lsvVariation.CheckBoxes = true;
            this.lsvVariation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNode,
            this.colVariation,
            this.colType,
            this.colEffect,
            this.colTime,
            this.colMeasures,
            this.colSolve,
            this.coldoctor,
            this.colnurse});
            this.lsvVariation.FullRowSelect = true;
            this.lsvVariation.GridLines = true;
            this.lsvVariation.Location = new System.Drawing.Point(502, 319);
            this.lsvVariation.MultiSelect = false;
            this.lsvVariation.Name = "lsvVariation";
            this.lsvVariation.Size = new System.Drawing.Size(635, 309);
            this.lsvVariation.TabIndex = 7;
            this.lsvVariation.UseCompatibleStateImageBehavior = false;
            this.lsvVariation.View = System.Windows.Forms.View.Details;
            this.lsvVariation.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvVariation_ColumnClick);
            // 
            // colNode
            // 
            this.colNode.Text = "变异节点";
            this.colNode.Width = 100;
            // 
            // colVariation
            // 
            this.colVariation.Text = "变异";
            this.colVariation.Width = 72;
            // 
            // colType
            // 
            this.colType.Text = "变异类别";
            this.colType.Width = 134;
            // 
            // colEffect
            // 
            this.colEffect.Text = "结果影响";
            this.colEffect.Width = 117;
            // 
            // colTime
            // 
            this.colTime.Text = "变异时间";
            this.colTime.Width = 119;
            // 
            // colMeasures
            // 
            this.colMeasures.Text = "处理措施";
            this.colMeasures.Width = 256;
            // 
            // colSolve
            // 
            this.colSolve.Text = "修正或解决方法";
            this.colSolve.Width = 325;
            // 
            // coldoctor
            // 
            this.coldoctor.Text = "医生签名";
            this.coldoctor.Width = 100;
            // 
            // colnurse
            // 
            this.colnurse.Text = "护士签名";
            this.colnurse.Width = 100;
            // 
            // txtMeasures
            // 
            this.txtMeasures.Location = new System.Drawing.Point(12, 45);
            this.txtMeasures.MaxLength = 250;
            this.txtMeasures.Multiline = true;
            this.txtMeasures.Name = "txtMeasures";
            this.txtMeasures.Size = new System.Drawing.Size(605, 61);
            this.txtMeasures.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(7, 426);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "A5.其它(A.病人/家属因素):";
            // 
            // cboNode
            // 
            this.cboNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNode.FormattingEnabled = true;
            this.cboNode.Location = new System.Drawing.Point(81, 22);
            this.cboNode.Name = "cboNode";
            this.cboNode.Size = new System.Drawing.Size(260, 22);
            this.cboNode.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(9, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 11;
            this.label5.Text = "所选节点:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1066, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 29);
            this.button1.TabIndex = 12;
            this.button1.Text = "导出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Cp.Opr.Gui.Properties.Resources.bg;
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lsvVariation);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1149, 640);
            this.panel1.TabIndex = 12;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(999, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 29);
            this.button2.TabIndex = 25;
            this.button2.Text = "删除";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackgroundImage = global::Cp.Opr.Gui.Properties.Resources.bg;
            this.groupBox3.Controls.Add(this.m_cmdQCNurse);
            this.groupBox3.Controls.Add(this.m_cmdDoctor);
            this.groupBox3.Controls.Add(this.txtQCNurse);
            this.groupBox3.Controls.Add(this.txtDoctor);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtMeasures);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtSolve);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBox3.Location = new System.Drawing.Point(502, 67);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(627, 246);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "辅助项";
            // 
            // m_cmdQCNurse
            // 
            this.m_cmdQCNurse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQCNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQCNurse.Location = new System.Drawing.Point(341, 210);
            this.m_cmdQCNurse.Name = "m_cmdQCNurse";
            this.m_cmdQCNurse.Size = new System.Drawing.Size(94, 28);
            this.m_cmdQCNurse.TabIndex = 27;
            this.m_cmdQCNurse.Text = "护士签名:";
            this.m_cmdQCNurse.UseVisualStyleBackColor = false;
            // 
            // m_cmdDoctor
            // 
            this.m_cmdDoctor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDoctor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDoctor.Location = new System.Drawing.Point(12, 210);
            this.m_cmdDoctor.Name = "m_cmdDoctor";
            this.m_cmdDoctor.Size = new System.Drawing.Size(94, 28);
            this.m_cmdDoctor.TabIndex = 26;
            this.m_cmdDoctor.Text = "医生签名:";
            this.m_cmdDoctor.UseVisualStyleBackColor = false;
            // 
            // txtQCNurse
            // 
            this.txtQCNurse.BackColor = System.Drawing.SystemColors.Window;
            this.txtQCNurse.Location = new System.Drawing.Point(448, 213);
            this.txtQCNurse.MaxLength = 100;
            this.txtQCNurse.Multiline = true;
            this.txtQCNurse.Name = "txtQCNurse";
            this.txtQCNurse.ReadOnly = true;
            this.txtQCNurse.Size = new System.Drawing.Size(169, 23);
            this.txtQCNurse.TabIndex = 25;
            // 
            // txtDoctor
            // 
            this.txtDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.txtDoctor.Location = new System.Drawing.Point(116, 213);
            this.txtDoctor.MaxLength = 100;
            this.txtDoctor.Multiline = true;
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.ReadOnly = true;
            this.txtDoctor.Size = new System.Drawing.Size(169, 23);
            this.txtDoctor.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "处理措施:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "解决或修正方法:";
            // 
            // txtSolve
            // 
            this.txtSolve.Location = new System.Drawing.Point(12, 138);
            this.txtSolve.MaxLength = 250;
            this.txtSolve.Multiline = true;
            this.txtSolve.Name = "txtSolve";
            this.txtSolve.Size = new System.Drawing.Size(605, 61);
            this.txtSolve.TabIndex = 19;
            // 
            // groupBox2
            // 
            this.groupBox2.BackgroundImage = global::Cp.Opr.Gui.Properties.Resources.bg;
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cboNode);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cboEffect);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dtmTime);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboVariation);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBox2.Location = new System.Drawing.Point(7, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(916, 56);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "变异基础信息";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(674, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 22;
            this.label7.Text = "变异时间:";
            // 
            // dtmTime
            // 
            this.dtmTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtmTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmTime.Location = new System.Drawing.Point(748, 22);
            this.dtmTime.Name = "dtmTime";
            this.dtmTime.Size = new System.Drawing.Size(144, 23);
            this.dtmTime.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(355, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "变异:";
            // 
            // cboVariation
            // 
            this.cboVariation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariation.FormattingEnabled = true;
            this.cboVariation.Items.AddRange(new object[] {
            "正",
            "负"});
            this.cboVariation.Location = new System.Drawing.Point(399, 22);
            this.cboVariation.Name = "cboVariation";
            this.cboVariation.Size = new System.Drawing.Size(76, 22);
            this.cboVariation.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImage = global::Cp.Opr.Gui.Properties.Resources.bg;
            this.groupBox1.Controls.Add(this.txtVariationOtherD4);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtVariationOtherC7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtVariationOtherB6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtVariationOther);
            this.groupBox1.Controls.Add(this.lsvReason);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(7, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 561);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "变异原因";
            // 
            // txtVariationOtherD4
            // 
            this.txtVariationOtherD4.Location = new System.Drawing.Point(189, 529);
            this.txtVariationOtherD4.MaxLength = 100;
            this.txtVariationOtherD4.Multiline = true;
            this.txtVariationOtherD4.Name = "txtVariationOtherD4";
            this.txtVariationOtherD4.Size = new System.Drawing.Size(288, 23);
            this.txtVariationOtherD4.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(14, 532);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(175, 14);
            this.label10.TabIndex = 22;
            this.label10.Text = "D4.其它(D.出院计划因素):";
            // 
            // txtVariationOtherC7
            // 
            this.txtVariationOtherC7.Location = new System.Drawing.Point(189, 494);
            this.txtVariationOtherC7.MaxLength = 100;
            this.txtVariationOtherC7.Multiline = true;
            this.txtVariationOtherC7.Name = "txtVariationOtherC7";
            this.txtVariationOtherC7.Size = new System.Drawing.Size(288, 23);
            this.txtVariationOtherC7.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(42, 497);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(147, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "C7.其它(C.系统因素):";
            // 
            // txtVariationOtherB6
            // 
            this.txtVariationOtherB6.Location = new System.Drawing.Point(189, 461);
            this.txtVariationOtherB6.MaxLength = 100;
            this.txtVariationOtherB6.Multiline = true;
            this.txtVariationOtherB6.Name = "txtVariationOtherB6";
            this.txtVariationOtherB6.Size = new System.Drawing.Size(288, 23);
            this.txtVariationOtherB6.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(21, 464);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(168, 14);
            this.label8.TabIndex = 18;
            this.label8.Text = "B6.其它(B.医生/护士因):";
            // 
            // txtVariationOther
            // 
            this.txtVariationOther.Location = new System.Drawing.Point(189, 423);
            this.txtVariationOther.MaxLength = 100;
            this.txtVariationOther.Multiline = true;
            this.txtVariationOther.Name = "txtVariationOther";
            this.txtVariationOther.Size = new System.Drawing.Size(288, 23);
            this.txtVariationOther.TabIndex = 17;
            // 
            // lsvReason
            // 
            this.lsvReason.CheckBoxes = true;
            this.lsvReason.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmVariationType,
            this.clmVariationClass});
            this.lsvReason.FullRowSelect = true;
            this.lsvReason.GridLines = true;
            this.lsvReason.Location = new System.Drawing.Point(8, 19);
            this.lsvReason.Name = "lsvReason";
            this.lsvReason.Size = new System.Drawing.Size(469, 395);
            this.lsvReason.TabIndex = 14;
            this.lsvReason.UseCompatibleStateImageBehavior = false;
            this.lsvReason.View = System.Windows.Forms.View.Details;
            // 
            // clmVariationType
            // 
            this.clmVariationType.Text = "变异类别";
            this.clmVariationType.Width = 314;
            // 
            // clmVariationClass
            // 
            this.clmVariationClass.Text = "变异类型";
            this.clmVariationClass.Width = 149;
            // 
            // frmVariationEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1149, 640);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmVariationEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变异信息录入";
            this.Load += new System.EventHandler(this.frmVariationEntry_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.ComboBox cboEffect;
        internal System.Windows.Forms.ListView lsvVariation;
        private System.Windows.Forms.ColumnHeader colNode;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colEffect;
        internal System.Windows.Forms.TextBox txtMeasures;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboNode;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtSolve;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox cboVariation;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtVariationOther;
        private System.Windows.Forms.ListView lsvReason;
        private System.Windows.Forms.ColumnHeader clmVariationType;
        internal System.Windows.Forms.DateTimePicker dtmTime;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colMeasures;
        private System.Windows.Forms.ColumnHeader colSolve;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.ColumnHeader colVariation;
        internal System.Windows.Forms.Button button2;
        private System.Windows.Forms.ColumnHeader clmVariationClass;
        internal System.Windows.Forms.TextBox txtQCNurse;
        internal System.Windows.Forms.TextBox txtDoctor;
        internal System.Windows.Forms.TextBox txtVariationOtherD4;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox txtVariationOtherC7;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox txtVariationOtherB6;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button m_cmdQCNurse;
        private System.Windows.Forms.Button m_cmdDoctor;
        private System.Windows.Forms.ColumnHeader coldoctor;
        private System.Windows.Forms.ColumnHeader colnurse;
    }
}
