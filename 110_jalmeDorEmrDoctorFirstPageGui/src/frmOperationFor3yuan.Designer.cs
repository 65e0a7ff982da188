namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmOperationFor3yuan
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.m_plSFECFSS = new System.Windows.Forms.Panel();
            this.m_rdbSFECFSS_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbSFECFSS_N = new System.Windows.Forms.RadioButton();
            this.m_plTZYFXKJY = new System.Windows.Forms.Panel();
            this.m_rdbTZYFXKJY_CG120 = new System.Windows.Forms.RadioButton();
            this.m_rdbTZYFXKJY_120 = new System.Windows.Forms.RadioButton();
            this.m_rdbTZYFXKJY_96 = new System.Windows.Forms.RadioButton();
            this.m_rdbTZYFXKJY_72 = new System.Windows.Forms.RadioButton();
            this.m_rdbTZYFXKJY_48 = new System.Windows.Forms.RadioButton();
            this.m_rdbTZYFXKJY_24 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_plSZSFSSZIXHS = new System.Windows.Forms.Panel();
            this.m_rdbSZSFSSZIXHS_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbSZSFSSZIXHS_N = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.m_plXFFSZL = new System.Windows.Forms.Panel();
            this.m_rdbXFFSZL_Y = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.m_rdbXFFSZL_N = new System.Windows.Forms.RadioButton();
            this.m_plBDYSLZDSFFH = new System.Windows.Forms.Panel();
            this.m_rdbBDYSLZDSFFH_BFH = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.m_rdbBDYSLZDSFFH_BKD = new System.Windows.Forms.RadioButton();
            this.m_rdbBDYSLZDSFFH_FH = new System.Windows.Forms.RadioButton();
            this.m_plSQZDYBLZDSFFH = new System.Windows.Forms.Panel();
            this.m_rdbBLZDSFFH_BFH = new System.Windows.Forms.RadioButton();
            this.m_rdbBLZDSFFH_BKD = new System.Windows.Forms.RadioButton();
            this.m_rdbBLZDSFFH_FH = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.m_plLCYFSZDSFFH = new System.Windows.Forms.Panel();
            this.m_rdbLCYFSZDSFFH_BFH = new System.Windows.Forms.RadioButton();
            this.m_rdbLCYFSZDSFFH_BKD = new System.Windows.Forms.RadioButton();
            this.m_rdbLCYFSZDSFFH_FH = new System.Windows.Forms.RadioButton();
            this.m_lblLCYFSZDSFFH = new System.Windows.Forms.Label();
            this.m_plCSYBLZDDFFH = new System.Windows.Forms.Panel();
            this.m_rdbCSYBLZDDFFH_BFH = new System.Windows.Forms.RadioButton();
            this.m_rdbCSYBLZDDFFH_BKD = new System.Windows.Forms.RadioButton();
            this.m_rdbCSYBLZDDFFH_FH = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_plSFECFSS.SuspendLayout();
            this.m_plTZYFXKJY.SuspendLayout();
            this.m_plSZSFSSZIXHS.SuspendLayout();
            this.m_plXFFSZL.SuspendLayout();
            this.m_plBDYSLZDSFFH.SuspendLayout();
            this.m_plSQZDYBLZDSFFH.SuspendLayout();
            this.m_plLCYFSZDSFFH.SuspendLayout();
            this.m_plCSYBLZDDFFH.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleName = "是否二次返手术";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "是否二次返手术";
            // 
            // m_plSFECFSS
            // 
            this.m_plSFECFSS.AccessibleDescription = "是否二次返手术";
            this.m_plSFECFSS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSFECFSS.Controls.Add(this.m_rdbSFECFSS_Y);
            this.m_plSFECFSS.Controls.Add(this.label1);
            this.m_plSFECFSS.Controls.Add(this.m_rdbSFECFSS_N);
            this.m_plSFECFSS.Location = new System.Drawing.Point(14, 12);
            this.m_plSFECFSS.Name = "m_plSFECFSS";
            this.m_plSFECFSS.Size = new System.Drawing.Size(380, 40);
            this.m_plSFECFSS.TabIndex = 1;
            this.m_plSFECFSS.Tag = "0";
            // 
            // m_rdbSFECFSS_Y
            // 
            this.m_rdbSFECFSS_Y.AccessibleDescription = "是否二次返手术>>是";
            this.m_rdbSFECFSS_Y.AutoSize = true;
            this.m_rdbSFECFSS_Y.Location = new System.Drawing.Point(118, 13);
            this.m_rdbSFECFSS_Y.Name = "m_rdbSFECFSS_Y";
            this.m_rdbSFECFSS_Y.Size = new System.Drawing.Size(35, 16);
            this.m_rdbSFECFSS_Y.TabIndex = 3;
            this.m_rdbSFECFSS_Y.TabStop = true;
            this.m_rdbSFECFSS_Y.Text = "是";
            this.m_rdbSFECFSS_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFECFSS_N
            // 
            this.m_rdbSFECFSS_N.AccessibleDescription = "是否二次返手术>>否";
            this.m_rdbSFECFSS_N.AutoSize = true;
            this.m_rdbSFECFSS_N.Location = new System.Drawing.Point(161, 13);
            this.m_rdbSFECFSS_N.Name = "m_rdbSFECFSS_N";
            this.m_rdbSFECFSS_N.Size = new System.Drawing.Size(35, 16);
            this.m_rdbSFECFSS_N.TabIndex = 2;
            this.m_rdbSFECFSS_N.TabStop = true;
            this.m_rdbSFECFSS_N.Text = "否";
            this.m_rdbSFECFSS_N.UseVisualStyleBackColor = true;
            // 
            // m_plTZYFXKJY
            // 
            this.m_plTZYFXKJY.AccessibleDescription = "手术后几小时内停止预防性抗菌药";
            this.m_plTZYFXKJY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_CG120);
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_120);
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_96);
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_72);
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_48);
            this.m_plTZYFXKJY.Controls.Add(this.m_rdbTZYFXKJY_24);
            this.m_plTZYFXKJY.Controls.Add(this.label3);
            this.m_plTZYFXKJY.Controls.Add(this.label2);
            this.m_plTZYFXKJY.Location = new System.Drawing.Point(14, 60);
            this.m_plTZYFXKJY.Name = "m_plTZYFXKJY";
            this.m_plTZYFXKJY.Size = new System.Drawing.Size(545, 40);
            this.m_plTZYFXKJY.TabIndex = 0;
            this.m_plTZYFXKJY.Tag = "0";
            // 
            // m_rdbTZYFXKJY_CG120
            // 
            this.m_rdbTZYFXKJY_CG120.AccessibleDescription = "手术结束后勾超过120小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_CG120.AutoSize = true;
            this.m_rdbTZYFXKJY_CG120.Location = new System.Drawing.Point(294, 12);
            this.m_rdbTZYFXKJY_CG120.Name = "m_rdbTZYFXKJY_CG120";
            this.m_rdbTZYFXKJY_CG120.Size = new System.Drawing.Size(65, 16);
            this.m_rdbTZYFXKJY_CG120.TabIndex = 7;
            this.m_rdbTZYFXKJY_CG120.TabStop = true;
            this.m_rdbTZYFXKJY_CG120.Text = "超过120";
            this.m_rdbTZYFXKJY_CG120.UseVisualStyleBackColor = true;
            this.m_rdbTZYFXKJY_CG120.CheckedChanged += new System.EventHandler(this.m_rdbTZYFXKJY_CG120_CheckedChanged);
            // 
            // m_rdbTZYFXKJY_120
            // 
            this.m_rdbTZYFXKJY_120.AccessibleDescription = "手术结束后勾120小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_120.AutoSize = true;
            this.m_rdbTZYFXKJY_120.Location = new System.Drawing.Point(247, 11);
            this.m_rdbTZYFXKJY_120.Name = "m_rdbTZYFXKJY_120";
            this.m_rdbTZYFXKJY_120.Size = new System.Drawing.Size(41, 16);
            this.m_rdbTZYFXKJY_120.TabIndex = 6;
            this.m_rdbTZYFXKJY_120.TabStop = true;
            this.m_rdbTZYFXKJY_120.Text = "120";
            this.m_rdbTZYFXKJY_120.UseVisualStyleBackColor = true;
            // 
            // m_rdbTZYFXKJY_96
            // 
            this.m_rdbTZYFXKJY_96.AccessibleDescription = "手术结束后勾96小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_96.AutoSize = true;
            this.m_rdbTZYFXKJY_96.Location = new System.Drawing.Point(208, 12);
            this.m_rdbTZYFXKJY_96.Name = "m_rdbTZYFXKJY_96";
            this.m_rdbTZYFXKJY_96.Size = new System.Drawing.Size(35, 16);
            this.m_rdbTZYFXKJY_96.TabIndex = 5;
            this.m_rdbTZYFXKJY_96.TabStop = true;
            this.m_rdbTZYFXKJY_96.Text = "96";
            this.m_rdbTZYFXKJY_96.UseVisualStyleBackColor = true;
            // 
            // m_rdbTZYFXKJY_72
            // 
            this.m_rdbTZYFXKJY_72.AccessibleDescription = "手术结束后勾72小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_72.AutoSize = true;
            this.m_rdbTZYFXKJY_72.Location = new System.Drawing.Point(167, 12);
            this.m_rdbTZYFXKJY_72.Name = "m_rdbTZYFXKJY_72";
            this.m_rdbTZYFXKJY_72.Size = new System.Drawing.Size(35, 16);
            this.m_rdbTZYFXKJY_72.TabIndex = 4;
            this.m_rdbTZYFXKJY_72.TabStop = true;
            this.m_rdbTZYFXKJY_72.Text = "72";
            this.m_rdbTZYFXKJY_72.UseVisualStyleBackColor = true;
            // 
            // m_rdbTZYFXKJY_48
            // 
            this.m_rdbTZYFXKJY_48.AccessibleDescription = "手术结束后勾48小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_48.AutoSize = true;
            this.m_rdbTZYFXKJY_48.Location = new System.Drawing.Point(126, 12);
            this.m_rdbTZYFXKJY_48.Name = "m_rdbTZYFXKJY_48";
            this.m_rdbTZYFXKJY_48.Size = new System.Drawing.Size(35, 16);
            this.m_rdbTZYFXKJY_48.TabIndex = 3;
            this.m_rdbTZYFXKJY_48.TabStop = true;
            this.m_rdbTZYFXKJY_48.Text = "48";
            this.m_rdbTZYFXKJY_48.UseVisualStyleBackColor = true;
            // 
            // m_rdbTZYFXKJY_24
            // 
            this.m_rdbTZYFXKJY_24.AccessibleDescription = "手术结束后勾24小时内停止预防性抗菌药物";
            this.m_rdbTZYFXKJY_24.AutoSize = true;
            this.m_rdbTZYFXKJY_24.Location = new System.Drawing.Point(85, 12);
            this.m_rdbTZYFXKJY_24.Name = "m_rdbTZYFXKJY_24";
            this.m_rdbTZYFXKJY_24.Size = new System.Drawing.Size(35, 16);
            this.m_rdbTZYFXKJY_24.TabIndex = 2;
            this.m_rdbTZYFXKJY_24.TabStop = true;
            this.m_rdbTZYFXKJY_24.Text = "24";
            this.m_rdbTZYFXKJY_24.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label3.Location = new System.Drawing.Point(359, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "小时内停止预防性抗菌药物";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label2.Location = new System.Drawing.Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "手术结束后";
            // 
            // m_plSZSFSSZIXHS
            // 
            this.m_plSZSFSSZIXHS.AccessibleDescription = "术中是否实施自体血回输";
            this.m_plSZSFSSZIXHS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSZSFSSZIXHS.Controls.Add(this.m_rdbSZSFSSZIXHS_Y);
            this.m_plSZSFSSZIXHS.Controls.Add(this.m_rdbSZSFSSZIXHS_N);
            this.m_plSZSFSSZIXHS.Controls.Add(this.label4);
            this.m_plSZSFSSZIXHS.Location = new System.Drawing.Point(14, 109);
            this.m_plSZSFSSZIXHS.Name = "m_plSZSFSSZIXHS";
            this.m_plSZSFSSZIXHS.Size = new System.Drawing.Size(380, 40);
            this.m_plSZSFSSZIXHS.TabIndex = 0;
            this.m_plSZSFSSZIXHS.Tag = "0";
            // 
            // m_rdbSZSFSSZIXHS_Y
            // 
            this.m_rdbSZSFSSZIXHS_Y.AccessibleDescription = "术中是否实施自体血回输>>是";
            this.m_rdbSZSFSSZIXHS_Y.AutoSize = true;
            this.m_rdbSZSFSSZIXHS_Y.Location = new System.Drawing.Point(168, 13);
            this.m_rdbSZSFSSZIXHS_Y.Name = "m_rdbSZSFSSZIXHS_Y";
            this.m_rdbSZSFSSZIXHS_Y.Size = new System.Drawing.Size(35, 16);
            this.m_rdbSZSFSSZIXHS_Y.TabIndex = 2;
            this.m_rdbSZSFSSZIXHS_Y.TabStop = true;
            this.m_rdbSZSFSSZIXHS_Y.Text = "是";
            this.m_rdbSZSFSSZIXHS_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbSZSFSSZIXHS_N
            // 
            this.m_rdbSZSFSSZIXHS_N.AccessibleDescription = "术中是否实施自体血回输>>否";
            this.m_rdbSZSFSSZIXHS_N.AutoSize = true;
            this.m_rdbSZSFSSZIXHS_N.Location = new System.Drawing.Point(203, 14);
            this.m_rdbSZSFSSZIXHS_N.Name = "m_rdbSZSFSSZIXHS_N";
            this.m_rdbSZSFSSZIXHS_N.Size = new System.Drawing.Size(35, 16);
            this.m_rdbSZSFSSZIXHS_N.TabIndex = 3;
            this.m_rdbSZSFSSZIXHS_N.TabStop = true;
            this.m_rdbSZSFSSZIXHS_N.Text = "否";
            this.m_rdbSZSFSSZIXHS_N.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label4.Location = new System.Drawing.Point(12, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "术中是否实施自体血回输";
            // 
            // m_plXFFSZL
            // 
            this.m_plXFFSZL.AccessibleDescription = "术中是否实施心肺复苏治疗";
            this.m_plXFFSZL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plXFFSZL.Controls.Add(this.m_rdbXFFSZL_Y);
            this.m_plXFFSZL.Controls.Add(this.label5);
            this.m_plXFFSZL.Controls.Add(this.m_rdbXFFSZL_N);
            this.m_plXFFSZL.Location = new System.Drawing.Point(14, 159);
            this.m_plXFFSZL.Name = "m_plXFFSZL";
            this.m_plXFFSZL.Size = new System.Drawing.Size(380, 40);
            this.m_plXFFSZL.TabIndex = 0;
            this.m_plXFFSZL.Tag = "0";
            // 
            // m_rdbXFFSZL_Y
            // 
            this.m_rdbXFFSZL_Y.AccessibleDescription = "术中是否实施心肺复苏治疗>>是";
            this.m_rdbXFFSZL_Y.AutoSize = true;
            this.m_rdbXFFSZL_Y.Location = new System.Drawing.Point(183, 12);
            this.m_rdbXFFSZL_Y.Name = "m_rdbXFFSZL_Y";
            this.m_rdbXFFSZL_Y.Size = new System.Drawing.Size(35, 16);
            this.m_rdbXFFSZL_Y.TabIndex = 4;
            this.m_rdbXFFSZL_Y.TabStop = true;
            this.m_rdbXFFSZL_Y.Text = "是";
            this.m_rdbXFFSZL_Y.UseVisualStyleBackColor = true;
            this.m_rdbXFFSZL_Y.CheckedChanged += new System.EventHandler(this.m_rdbXFFSZL_Y_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label5.Location = new System.Drawing.Point(12, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "术中是否实施心肺复苏治疗";
            // 
            // m_rdbXFFSZL_N
            // 
            this.m_rdbXFFSZL_N.AccessibleDescription = "术中是否实施心肺复苏治疗";
            this.m_rdbXFFSZL_N.AutoSize = true;
            this.m_rdbXFFSZL_N.Location = new System.Drawing.Point(221, 12);
            this.m_rdbXFFSZL_N.Name = "m_rdbXFFSZL_N";
            this.m_rdbXFFSZL_N.Size = new System.Drawing.Size(35, 16);
            this.m_rdbXFFSZL_N.TabIndex = 5;
            this.m_rdbXFFSZL_N.TabStop = true;
            this.m_rdbXFFSZL_N.Text = "否";
            this.m_rdbXFFSZL_N.UseVisualStyleBackColor = true;
            // 
            // m_plBDYSLZDSFFH
            // 
            this.m_plBDYSLZDSFFH.AccessibleDescription = "手术冰冻与石蜡诊断是否符合";
            this.m_plBDYSLZDSFFH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plBDYSLZDSFFH.Controls.Add(this.m_rdbBDYSLZDSFFH_BFH);
            this.m_plBDYSLZDSFFH.Controls.Add(this.label6);
            this.m_plBDYSLZDSFFH.Controls.Add(this.m_rdbBDYSLZDSFFH_BKD);
            this.m_plBDYSLZDSFFH.Controls.Add(this.m_rdbBDYSLZDSFFH_FH);
            this.m_plBDYSLZDSFFH.Location = new System.Drawing.Point(14, 209);
            this.m_plBDYSLZDSFFH.Name = "m_plBDYSLZDSFFH";
            this.m_plBDYSLZDSFFH.Size = new System.Drawing.Size(380, 40);
            this.m_plBDYSLZDSFFH.TabIndex = 0;
            this.m_plBDYSLZDSFFH.Tag = "0";
            // 
            // m_rdbBDYSLZDSFFH_BFH
            // 
            this.m_rdbBDYSLZDSFFH_BFH.AccessibleDescription = "手术冰冻与石蜡诊断是否符合>>不符合";
            this.m_rdbBDYSLZDSFFH_BFH.AutoSize = true;
            this.m_rdbBDYSLZDSFFH_BFH.Location = new System.Drawing.Point(313, 14);
            this.m_rdbBDYSLZDSFFH_BFH.Name = "m_rdbBDYSLZDSFFH_BFH";
            this.m_rdbBDYSLZDSFFH_BFH.Size = new System.Drawing.Size(59, 16);
            this.m_rdbBDYSLZDSFFH_BFH.TabIndex = 10;
            this.m_rdbBDYSLZDSFFH_BFH.TabStop = true;
            this.m_rdbBDYSLZDSFFH_BFH.Text = "不符合";
            this.m_rdbBDYSLZDSFFH_BFH.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label6.Location = new System.Drawing.Point(12, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "手术冰冻与石蜡诊断是否符合";
            // 
            // m_rdbBDYSLZDSFFH_BKD
            // 
            this.m_rdbBDYSLZDSFFH_BKD.AccessibleDescription = "手术冰冻与石蜡诊断是否符合>>不肯定";
            this.m_rdbBDYSLZDSFFH_BKD.AutoSize = true;
            this.m_rdbBDYSLZDSFFH_BKD.Location = new System.Drawing.Point(250, 14);
            this.m_rdbBDYSLZDSFFH_BKD.Name = "m_rdbBDYSLZDSFFH_BKD";
            this.m_rdbBDYSLZDSFFH_BKD.Size = new System.Drawing.Size(59, 16);
            this.m_rdbBDYSLZDSFFH_BKD.TabIndex = 9;
            this.m_rdbBDYSLZDSFFH_BKD.TabStop = true;
            this.m_rdbBDYSLZDSFFH_BKD.Text = "不肯定";
            this.m_rdbBDYSLZDSFFH_BKD.UseVisualStyleBackColor = true;
            // 
            // m_rdbBDYSLZDSFFH_FH
            // 
            this.m_rdbBDYSLZDSFFH_FH.AccessibleDescription = "手术冰冻与石蜡诊断是否符合>>符合";
            this.m_rdbBDYSLZDSFFH_FH.AutoSize = true;
            this.m_rdbBDYSLZDSFFH_FH.Location = new System.Drawing.Point(200, 14);
            this.m_rdbBDYSLZDSFFH_FH.Name = "m_rdbBDYSLZDSFFH_FH";
            this.m_rdbBDYSLZDSFFH_FH.Size = new System.Drawing.Size(47, 16);
            this.m_rdbBDYSLZDSFFH_FH.TabIndex = 8;
            this.m_rdbBDYSLZDSFFH_FH.TabStop = true;
            this.m_rdbBDYSLZDSFFH_FH.Text = "符合";
            this.m_rdbBDYSLZDSFFH_FH.UseVisualStyleBackColor = true;
            // 
            // m_plSQZDYBLZDSFFH
            // 
            this.m_plSQZDYBLZDSFFH.AccessibleDescription = "手术术前诊断与术后病理诊断是否符合";
            this.m_plSQZDYBLZDSFFH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plSQZDYBLZDSFFH.Controls.Add(this.m_rdbBLZDSFFH_BFH);
            this.m_plSQZDYBLZDSFFH.Controls.Add(this.m_rdbBLZDSFFH_BKD);
            this.m_plSQZDYBLZDSFFH.Controls.Add(this.m_rdbBLZDSFFH_FH);
            this.m_plSQZDYBLZDSFFH.Controls.Add(this.label7);
            this.m_plSQZDYBLZDSFFH.Location = new System.Drawing.Point(14, 260);
            this.m_plSQZDYBLZDSFFH.Name = "m_plSQZDYBLZDSFFH";
            this.m_plSQZDYBLZDSFFH.Size = new System.Drawing.Size(437, 40);
            this.m_plSQZDYBLZDSFFH.TabIndex = 0;
            this.m_plSQZDYBLZDSFFH.Tag = "0";
            // 
            // m_rdbBLZDSFFH_BFH
            // 
            this.m_rdbBLZDSFFH_BFH.AccessibleDescription = "手术术前诊断与术后病理诊断是否符合>>不符合";
            this.m_rdbBLZDSFFH_BFH.AutoSize = true;
            this.m_rdbBLZDSFFH_BFH.Location = new System.Drawing.Point(357, 14);
            this.m_rdbBLZDSFFH_BFH.Name = "m_rdbBLZDSFFH_BFH";
            this.m_rdbBLZDSFFH_BFH.Size = new System.Drawing.Size(59, 16);
            this.m_rdbBLZDSFFH_BFH.TabIndex = 13;
            this.m_rdbBLZDSFFH_BFH.TabStop = true;
            this.m_rdbBLZDSFFH_BFH.Text = "不符合";
            this.m_rdbBLZDSFFH_BFH.UseVisualStyleBackColor = true;
            // 
            // m_rdbBLZDSFFH_BKD
            // 
            this.m_rdbBLZDSFFH_BKD.AccessibleDescription = "手术术前诊断与术后病理诊断是否符合>>不肯定";
            this.m_rdbBLZDSFFH_BKD.AutoSize = true;
            this.m_rdbBLZDSFFH_BKD.Location = new System.Drawing.Point(294, 14);
            this.m_rdbBLZDSFFH_BKD.Name = "m_rdbBLZDSFFH_BKD";
            this.m_rdbBLZDSFFH_BKD.Size = new System.Drawing.Size(59, 16);
            this.m_rdbBLZDSFFH_BKD.TabIndex = 12;
            this.m_rdbBLZDSFFH_BKD.TabStop = true;
            this.m_rdbBLZDSFFH_BKD.Text = "不肯定";
            this.m_rdbBLZDSFFH_BKD.UseVisualStyleBackColor = true;
            // 
            // m_rdbBLZDSFFH_FH
            // 
            this.m_rdbBLZDSFFH_FH.AccessibleDescription = "手术术前诊断与术后病理诊断是否符合>>符合";
            this.m_rdbBLZDSFFH_FH.AutoSize = true;
            this.m_rdbBLZDSFFH_FH.Location = new System.Drawing.Point(241, 14);
            this.m_rdbBLZDSFFH_FH.Name = "m_rdbBLZDSFFH_FH";
            this.m_rdbBLZDSFFH_FH.Size = new System.Drawing.Size(47, 16);
            this.m_rdbBLZDSFFH_FH.TabIndex = 11;
            this.m_rdbBLZDSFFH_FH.TabStop = true;
            this.m_rdbBLZDSFFH_FH.Text = "符合";
            this.m_rdbBLZDSFFH_FH.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label7.Location = new System.Drawing.Point(12, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(228, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "手术术前诊断与术后病理诊断是否符合";
            // 
            // m_plLCYFSZDSFFH
            // 
            this.m_plLCYFSZDSFFH.AccessibleDescription = "临床与放射诊断是否符合";
            this.m_plLCYFSZDSFFH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plLCYFSZDSFFH.Controls.Add(this.m_rdbLCYFSZDSFFH_BFH);
            this.m_plLCYFSZDSFFH.Controls.Add(this.m_rdbLCYFSZDSFFH_BKD);
            this.m_plLCYFSZDSFFH.Controls.Add(this.m_rdbLCYFSZDSFFH_FH);
            this.m_plLCYFSZDSFFH.Controls.Add(this.m_lblLCYFSZDSFFH);
            this.m_plLCYFSZDSFFH.Location = new System.Drawing.Point(14, 313);
            this.m_plLCYFSZDSFFH.Name = "m_plLCYFSZDSFFH";
            this.m_plLCYFSZDSFFH.Size = new System.Drawing.Size(380, 40);
            this.m_plLCYFSZDSFFH.TabIndex = 0;
            this.m_plLCYFSZDSFFH.Tag = "0";
            // 
            // m_rdbLCYFSZDSFFH_BFH
            // 
            this.m_rdbLCYFSZDSFFH_BFH.AccessibleDescription = "临床与放射诊断是否符合>>不符合";
            this.m_rdbLCYFSZDSFFH_BFH.AutoSize = true;
            this.m_rdbLCYFSZDSFFH_BFH.Location = new System.Drawing.Point(284, 14);
            this.m_rdbLCYFSZDSFFH_BFH.Name = "m_rdbLCYFSZDSFFH_BFH";
            this.m_rdbLCYFSZDSFFH_BFH.Size = new System.Drawing.Size(59, 16);
            this.m_rdbLCYFSZDSFFH_BFH.TabIndex = 16;
            this.m_rdbLCYFSZDSFFH_BFH.TabStop = true;
            this.m_rdbLCYFSZDSFFH_BFH.Text = "不符合";
            this.m_rdbLCYFSZDSFFH_BFH.UseVisualStyleBackColor = true;
            // 
            // m_rdbLCYFSZDSFFH_BKD
            // 
            this.m_rdbLCYFSZDSFFH_BKD.AccessibleDescription = "临床与放射诊断是否符合>>不肯定";
            this.m_rdbLCYFSZDSFFH_BKD.AutoSize = true;
            this.m_rdbLCYFSZDSFFH_BKD.Location = new System.Drawing.Point(221, 14);
            this.m_rdbLCYFSZDSFFH_BKD.Name = "m_rdbLCYFSZDSFFH_BKD";
            this.m_rdbLCYFSZDSFFH_BKD.Size = new System.Drawing.Size(59, 16);
            this.m_rdbLCYFSZDSFFH_BKD.TabIndex = 15;
            this.m_rdbLCYFSZDSFFH_BKD.TabStop = true;
            this.m_rdbLCYFSZDSFFH_BKD.Text = "不肯定";
            this.m_rdbLCYFSZDSFFH_BKD.UseVisualStyleBackColor = true;
            // 
            // m_rdbLCYFSZDSFFH_FH
            // 
            this.m_rdbLCYFSZDSFFH_FH.AccessibleDescription = "临床与放射诊断是否符合>>符合";
            this.m_rdbLCYFSZDSFFH_FH.AutoSize = true;
            this.m_rdbLCYFSZDSFFH_FH.Location = new System.Drawing.Point(168, 14);
            this.m_rdbLCYFSZDSFFH_FH.Name = "m_rdbLCYFSZDSFFH_FH";
            this.m_rdbLCYFSZDSFFH_FH.Size = new System.Drawing.Size(47, 16);
            this.m_rdbLCYFSZDSFFH_FH.TabIndex = 14;
            this.m_rdbLCYFSZDSFFH_FH.TabStop = true;
            this.m_rdbLCYFSZDSFFH_FH.Text = "符合";
            this.m_rdbLCYFSZDSFFH_FH.UseVisualStyleBackColor = true;
            // 
            // m_lblLCYFSZDSFFH
            // 
            this.m_lblLCYFSZDSFFH.AutoSize = true;
            this.m_lblLCYFSZDSFFH.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_lblLCYFSZDSFFH.Location = new System.Drawing.Point(12, 14);
            this.m_lblLCYFSZDSFFH.Name = "m_lblLCYFSZDSFFH";
            this.m_lblLCYFSZDSFFH.Size = new System.Drawing.Size(150, 13);
            this.m_lblLCYFSZDSFFH.TabIndex = 0;
            this.m_lblLCYFSZDSFFH.Text = "临床与放射诊断是否符合";
            // 
            // m_plCSYBLZDDFFH
            // 
            this.m_plCSYBLZDDFFH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_plCSYBLZDDFFH.Controls.Add(this.m_rdbCSYBLZDDFFH_BFH);
            this.m_plCSYBLZDDFFH.Controls.Add(this.m_rdbCSYBLZDDFFH_BKD);
            this.m_plCSYBLZDDFFH.Controls.Add(this.m_rdbCSYBLZDDFFH_FH);
            this.m_plCSYBLZDDFFH.Controls.Add(this.label9);
            this.m_plCSYBLZDDFFH.Location = new System.Drawing.Point(14, 364);
            this.m_plCSYBLZDDFFH.Name = "m_plCSYBLZDDFFH";
            this.m_plCSYBLZDDFFH.Size = new System.Drawing.Size(380, 40);
            this.m_plCSYBLZDDFFH.TabIndex = 0;
            this.m_plCSYBLZDDFFH.Tag = "0";
            // 
            // m_rdbCSYBLZDDFFH_BFH
            // 
            this.m_rdbCSYBLZDDFFH_BFH.AccessibleDescription = "超声与病理诊断是否符合>>不符合";
            this.m_rdbCSYBLZDDFFH_BFH.AutoSize = true;
            this.m_rdbCSYBLZDDFFH_BFH.Location = new System.Drawing.Point(284, 12);
            this.m_rdbCSYBLZDDFFH_BFH.Name = "m_rdbCSYBLZDDFFH_BFH";
            this.m_rdbCSYBLZDDFFH_BFH.Size = new System.Drawing.Size(59, 16);
            this.m_rdbCSYBLZDDFFH_BFH.TabIndex = 16;
            this.m_rdbCSYBLZDDFFH_BFH.TabStop = true;
            this.m_rdbCSYBLZDDFFH_BFH.Text = "不符合";
            this.m_rdbCSYBLZDDFFH_BFH.UseVisualStyleBackColor = true;
            // 
            // m_rdbCSYBLZDDFFH_BKD
            // 
            this.m_rdbCSYBLZDDFFH_BKD.AccessibleDescription = "超声与病理诊断是否符合>>不肯定";
            this.m_rdbCSYBLZDDFFH_BKD.AutoSize = true;
            this.m_rdbCSYBLZDDFFH_BKD.Location = new System.Drawing.Point(221, 12);
            this.m_rdbCSYBLZDDFFH_BKD.Name = "m_rdbCSYBLZDDFFH_BKD";
            this.m_rdbCSYBLZDDFFH_BKD.Size = new System.Drawing.Size(59, 16);
            this.m_rdbCSYBLZDDFFH_BKD.TabIndex = 15;
            this.m_rdbCSYBLZDDFFH_BKD.TabStop = true;
            this.m_rdbCSYBLZDDFFH_BKD.Text = "不肯定";
            this.m_rdbCSYBLZDDFFH_BKD.UseVisualStyleBackColor = true;
            // 
            // m_rdbCSYBLZDDFFH_FH
            // 
            this.m_rdbCSYBLZDDFFH_FH.AccessibleDescription = "超声与病理诊断是否符合>>符合";
            this.m_rdbCSYBLZDDFFH_FH.AutoSize = true;
            this.m_rdbCSYBLZDDFFH_FH.Location = new System.Drawing.Point(171, 13);
            this.m_rdbCSYBLZDDFFH_FH.Name = "m_rdbCSYBLZDDFFH_FH";
            this.m_rdbCSYBLZDDFFH_FH.Size = new System.Drawing.Size(47, 16);
            this.m_rdbCSYBLZDDFFH_FH.TabIndex = 14;
            this.m_rdbCSYBLZDDFFH_FH.TabStop = true;
            this.m_rdbCSYBLZDDFFH_FH.Text = "符合";
            this.m_rdbCSYBLZDDFFH_FH.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label9.Location = new System.Drawing.Point(15, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "超声与病理诊断是否符合";
            // 
            // m_btnSave
            // 
            this.m_btnSave.AccessibleDescription = "保存相关信息";
            this.m_btnSave.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_btnSave.Location = new System.Drawing.Point(459, 366);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(100, 40);
            this.m_btnSave.TabIndex = 2;
            this.m_btnSave.Text = "确  定";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmOperationFor3yuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 421);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_plSZSFSSZIXHS);
            this.Controls.Add(this.m_plXFFSZL);
            this.Controls.Add(this.m_plBDYSLZDSFFH);
            this.Controls.Add(this.m_plSQZDYBLZDSFFH);
            this.Controls.Add(this.m_plLCYFSZDSFFH);
            this.Controls.Add(this.m_plCSYBLZDDFFH);
            this.Controls.Add(this.m_plTZYFXKJY);
            this.Controls.Add(this.m_plSFECFSS);
            this.MaximizeBox = false;
            this.Name = "frmOperationFor3yuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手术相关信息";
            this.m_plSFECFSS.ResumeLayout(false);
            this.m_plSFECFSS.PerformLayout();
            this.m_plTZYFXKJY.ResumeLayout(false);
            this.m_plTZYFXKJY.PerformLayout();
            this.m_plSZSFSSZIXHS.ResumeLayout(false);
            this.m_plSZSFSSZIXHS.PerformLayout();
            this.m_plXFFSZL.ResumeLayout(false);
            this.m_plXFFSZL.PerformLayout();
            this.m_plBDYSLZDSFFH.ResumeLayout(false);
            this.m_plBDYSLZDSFFH.PerformLayout();
            this.m_plSQZDYBLZDSFFH.ResumeLayout(false);
            this.m_plSQZDYBLZDSFFH.PerformLayout();
            this.m_plLCYFSZDSFFH.ResumeLayout(false);
            this.m_plLCYFSZDSFFH.PerformLayout();
            this.m_plCSYBLZDDFFH.ResumeLayout(false);
            this.m_plCSYBLZDDFFH.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel m_plSFECFSS;
        private System.Windows.Forms.Panel m_plTZYFXKJY;
        private System.Windows.Forms.Panel m_plSZSFSSZIXHS;
        private System.Windows.Forms.Panel m_plXFFSZL;
        private System.Windows.Forms.Panel m_plBDYSLZDSFFH;
        private System.Windows.Forms.Panel m_plSQZDYBLZDSFFH;
        private System.Windows.Forms.Panel m_plLCYFSZDSFFH;
        private System.Windows.Forms.Panel m_plCSYBLZDDFFH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton m_rdbSFECFSS_Y;
        private System.Windows.Forms.RadioButton m_rdbSFECFSS_N;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_CG120;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_72;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_48;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_24;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label m_lblLCYFSZDSFFH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_96;
        private System.Windows.Forms.RadioButton m_rdbTZYFXKJY_120;
        private System.Windows.Forms.RadioButton m_rdbSZSFSSZIXHS_Y;
        private System.Windows.Forms.RadioButton m_rdbSZSFSSZIXHS_N;
        private System.Windows.Forms.RadioButton m_rdbXFFSZL_Y;
        private System.Windows.Forms.RadioButton m_rdbXFFSZL_N;
        private System.Windows.Forms.RadioButton m_rdbBDYSLZDSFFH_BFH;
        private System.Windows.Forms.RadioButton m_rdbBDYSLZDSFFH_BKD;
        private System.Windows.Forms.RadioButton m_rdbBDYSLZDSFFH_FH;
        private System.Windows.Forms.RadioButton m_rdbBLZDSFFH_BFH;
        private System.Windows.Forms.RadioButton m_rdbBLZDSFFH_BKD;
        private System.Windows.Forms.RadioButton m_rdbBLZDSFFH_FH;
        private System.Windows.Forms.RadioButton m_rdbLCYFSZDSFFH_BFH;
        private System.Windows.Forms.RadioButton m_rdbLCYFSZDSFFH_BKD;
        private System.Windows.Forms.RadioButton m_rdbLCYFSZDSFFH_FH;
        private System.Windows.Forms.RadioButton m_rdbCSYBLZDDFFH_BFH;
        private System.Windows.Forms.RadioButton m_rdbCSYBLZDDFFH_BKD;
        private System.Windows.Forms.RadioButton m_rdbCSYBLZDDFFH_FH;
        private System.Windows.Forms.Button m_btnSave;
    }
}
