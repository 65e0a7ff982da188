namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    partial class frmOrderColorConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderColorConfig));
            this.m_cdgColorReult = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cbbType = new System.Windows.Forms.ComboBox();
            this.m_cbbStatus = new System.Windows.Forms.ComboBox();
            this.m_txt1 = new System.Windows.Forms.TextBox();
            this.m_cmdSet1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdSet6 = new System.Windows.Forms.Button();
            this.m_txt6 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_cmdSet5 = new System.Windows.Forms.Button();
            this.m_txt5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmdSet4 = new System.Windows.Forms.Button();
            this.m_txt4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmdSet3 = new System.Windows.Forms.Button();
            this.m_txt3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cmdSet2 = new System.Windows.Forms.Button();
            this.m_txt2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "医嘱执行状态";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "医嘱执行类型";
            // 
            // m_cbbType
            // 
            this.m_cbbType.FormattingEnabled = true;
            this.m_cbbType.Items.AddRange(new object[] {
            "长期",
            "临时",
            "带药"});
            this.m_cbbType.Location = new System.Drawing.Point(123, 39);
            this.m_cbbType.Name = "m_cbbType";
            this.m_cbbType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbType.TabIndex = 2;
            this.m_cbbType.SelectedIndexChanged += new System.EventHandler(this.m_cbbType_SelectedIndexChanged);
            // 
            // m_cbbStatus
            // 
            this.m_cbbStatus.FormattingEnabled = true;
            this.m_cbbStatus.Items.AddRange(new object[] {
            "删除",
            "作废",
            "创建",
            "提交",
            "执行",
            "停止",
            "重整",
            "已审核提交",
            "审核停止",
            "退回"});
            this.m_cbbStatus.Location = new System.Drawing.Point(123, 74);
            this.m_cbbStatus.MaxDropDownItems = 10;
            this.m_cbbStatus.Name = "m_cbbStatus";
            this.m_cbbStatus.Size = new System.Drawing.Size(121, 22);
            this.m_cbbStatus.TabIndex = 2;
            this.m_cbbStatus.SelectedIndexChanged += new System.EventHandler(this.m_cbbType_SelectedIndexChanged);
            // 
            // m_txt1
            // 
            this.m_txt1.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt1.Location = new System.Drawing.Point(281, 39);
            this.m_txt1.Name = "m_txt1";
            this.m_txt1.ReadOnly = true;
            this.m_txt1.Size = new System.Drawing.Size(27, 23);
            this.m_txt1.TabIndex = 3;
            this.m_txt1.TabStop = false;
            // 
            // m_cmdSet1
            // 
            this.m_cmdSet1.Location = new System.Drawing.Point(260, 74);
            this.m_cmdSet1.Name = "m_cmdSet1";
            this.m_cmdSet1.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet1.TabIndex = 4;
            this.m_cmdSet1.Text = "设置";
            this.m_cmdSet1.UseVisualStyleBackColor = true;
            this.m_cmdSet1.Click += new System.EventHandler(this.m_cmdSet1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cmdSet6);
            this.groupBox1.Controls.Add(this.m_txt6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.m_cmdSet5);
            this.groupBox1.Controls.Add(this.m_txt5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.m_cmdSet4);
            this.groupBox1.Controls.Add(this.m_txt4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_cmdSet3);
            this.groupBox1.Controls.Add(this.m_txt3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_cmdSet2);
            this.groupBox1.Controls.Add(this.m_txt2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 150);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "特殊医嘱";
            // 
            // m_cmdSet6
            // 
            this.m_cmdSet6.Location = new System.Drawing.Point(416, 64);
            this.m_cmdSet6.Name = "m_cmdSet6";
            this.m_cmdSet6.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet6.TabIndex = 14;
            this.m_cmdSet6.Text = "设置";
            this.m_cmdSet6.UseVisualStyleBackColor = true;
            this.m_cmdSet6.Click += new System.EventHandler(this.m_cmdSet6_Click);
            // 
            // m_txt6
            // 
            this.m_txt6.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt6.Location = new System.Drawing.Point(363, 64);
            this.m_txt6.Name = "m_txt6";
            this.m_txt6.ReadOnly = true;
            this.m_txt6.Size = new System.Drawing.Size(27, 23);
            this.m_txt6.TabIndex = 13;
            this.m_txt6.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "皮试阳性";
            // 
            // m_cmdSet5
            // 
            this.m_cmdSet5.Location = new System.Drawing.Point(416, 26);
            this.m_cmdSet5.Name = "m_cmdSet5";
            this.m_cmdSet5.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet5.TabIndex = 11;
            this.m_cmdSet5.Text = "设置";
            this.m_cmdSet5.UseVisualStyleBackColor = true;
            this.m_cmdSet5.Click += new System.EventHandler(this.m_cmdSet5_Click);
            // 
            // m_txt5
            // 
            this.m_txt5.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt5.Location = new System.Drawing.Point(363, 26);
            this.m_txt5.Name = "m_txt5";
            this.m_txt5.ReadOnly = true;
            this.m_txt5.Size = new System.Drawing.Size(27, 23);
            this.m_txt5.TabIndex = 10;
            this.m_txt5.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(290, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "护士医嘱";
            // 
            // m_cmdSet4
            // 
            this.m_cmdSet4.Location = new System.Drawing.Point(148, 103);
            this.m_cmdSet4.Name = "m_cmdSet4";
            this.m_cmdSet4.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet4.TabIndex = 8;
            this.m_cmdSet4.Text = "设置";
            this.m_cmdSet4.UseVisualStyleBackColor = true;
            this.m_cmdSet4.Click += new System.EventHandler(this.m_cmdSet4_Click);
            // 
            // m_txt4
            // 
            this.m_txt4.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt4.Location = new System.Drawing.Point(95, 103);
            this.m_txt4.Name = "m_txt4";
            this.m_txt4.ReadOnly = true;
            this.m_txt4.Size = new System.Drawing.Size(27, 23);
            this.m_txt4.TabIndex = 7;
            this.m_txt4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "出院医嘱";
            // 
            // m_cmdSet3
            // 
            this.m_cmdSet3.Location = new System.Drawing.Point(148, 64);
            this.m_cmdSet3.Name = "m_cmdSet3";
            this.m_cmdSet3.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet3.TabIndex = 5;
            this.m_cmdSet3.Text = "设置";
            this.m_cmdSet3.UseVisualStyleBackColor = true;
            this.m_cmdSet3.Click += new System.EventHandler(this.m_cmdSet3_Click);
            // 
            // m_txt3
            // 
            this.m_txt3.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt3.Location = new System.Drawing.Point(95, 64);
            this.m_txt3.Name = "m_txt3";
            this.m_txt3.ReadOnly = true;
            this.m_txt3.Size = new System.Drawing.Size(27, 23);
            this.m_txt3.TabIndex = 4;
            this.m_txt3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "转科医嘱";
            // 
            // m_cmdSet2
            // 
            this.m_cmdSet2.Location = new System.Drawing.Point(148, 26);
            this.m_cmdSet2.Name = "m_cmdSet2";
            this.m_cmdSet2.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSet2.TabIndex = 2;
            this.m_cmdSet2.Text = "设置";
            this.m_cmdSet2.UseVisualStyleBackColor = true;
            this.m_cmdSet2.Click += new System.EventHandler(this.m_cmdSet2_Click);
            // 
            // m_txt2
            // 
            this.m_txt2.BackColor = System.Drawing.SystemColors.Window;
            this.m_txt2.Location = new System.Drawing.Point(95, 26);
            this.m_txt2.Name = "m_txt2";
            this.m_txt2.ReadOnly = true;
            this.m_txt2.Size = new System.Drawing.Size(27, 23);
            this.m_txt2.TabIndex = 1;
            this.m_txt2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "术后医嘱";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cmdExit);
            this.groupBox2.Controls.Add(this.m_cmdSet1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.m_txt1);
            this.groupBox2.Controls.Add(this.m_cbbType);
            this.groupBox2.Controls.Add(this.m_cbbStatus);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(512, 117);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "一般医嘱";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Location = new System.Drawing.Point(423, 47);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(68, 49);
            this.m_cmdExit.TabIndex = 5;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // frmOrderColorConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 267);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.Name = "frmOrderColorConfig";
            this.Text = "医嘱颜色设置";
            this.Load += new System.EventHandler(this.frmOrderColorConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.ColorDialog m_cdgColorReult;
        internal System.Windows.Forms.ComboBox m_cbbType;
        internal System.Windows.Forms.ComboBox m_cbbStatus;
        internal System.Windows.Forms.TextBox m_txt1;
        internal System.Windows.Forms.Button m_cmdSet1;
        internal System.Windows.Forms.Button m_cmdSet2;
        internal System.Windows.Forms.TextBox m_txt2;
        internal System.Windows.Forms.Button m_cmdSet3;
        internal System.Windows.Forms.TextBox m_txt3;
        internal System.Windows.Forms.Button m_cmdSet4;
        internal System.Windows.Forms.TextBox m_txt4;
        internal System.Windows.Forms.Button m_cmdSet5;
        internal System.Windows.Forms.TextBox m_txt5;
        internal System.Windows.Forms.Button m_cmdSet6;
        internal System.Windows.Forms.TextBox m_txt6;
        private System.Windows.Forms.Button m_cmdExit;
    }
}
