namespace jalmeDor.Opd.Call.Led_3y_New
{
    partial class ucDoctorDiagnosis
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDoctorDiagnosis));
            this.cmsSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmtConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.lblWaitInfo = new System.Windows.Forms.Label();
            this.lblDoctorType = new System.Windows.Forms.Label();
            this.lblDoctorName = new System.Windows.Forms.Label();
            this.picturefaceimge = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelname = new System.Windows.Forms.Label();
            this.labelzhicheng = new System.Windows.Forms.Label();
            this.label_01 = new System.Windows.Forms.Label();
            this.label_04 = new System.Windows.Forms.Label();
            this.label_07 = new System.Windows.Forms.Label();
            this.label_05 = new System.Windows.Forms.Label();
            this.label_03 = new System.Windows.Forms.Label();
            this.label_02 = new System.Windows.Forms.Label();
            this.label_06 = new System.Windows.Forms.Label();
            this.label_08 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelkeshi = new System.Windows.Forms.Label();
            this.labelzhenshi = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.patienid = new System.Windows.Forms.Label();
            this.labeltechang = new System.Windows.Forms.Label();
            this.labeljiuzhenzhong = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labeljiuzhenrenshu = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmsSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturefaceimge)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsSetting
            // 
            this.cmsSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmtConfiguration});
            this.cmsSetting.Name = "cmsSetting";
            this.cmsSetting.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmtConfiguration
            // 
            this.tsmtConfiguration.Name = "tsmtConfiguration";
            this.tsmtConfiguration.Size = new System.Drawing.Size(100, 22);
            this.tsmtConfiguration.Text = "配置";
            this.tsmtConfiguration.Click += new System.EventHandler(this.tsmtConfiguration_Click);
            // 
            // lblWaitInfo
            // 
            this.lblWaitInfo.AutoSize = true;
            this.lblWaitInfo.Location = new System.Drawing.Point(-11, -9);
            this.lblWaitInfo.Name = "lblWaitInfo";
            this.lblWaitInfo.Size = new System.Drawing.Size(0, 12);
            this.lblWaitInfo.TabIndex = 3;
            this.lblWaitInfo.Visible = false;
            // 
            // lblDoctorType
            // 
            this.lblDoctorType.AutoSize = true;
            this.lblDoctorType.Location = new System.Drawing.Point(-11, -9);
            this.lblDoctorType.Name = "lblDoctorType";
            this.lblDoctorType.Size = new System.Drawing.Size(0, 12);
            this.lblDoctorType.TabIndex = 2;
            this.lblDoctorType.Visible = false;
            // 
            // lblDoctorName
            // 
            this.lblDoctorName.AutoSize = true;
            this.lblDoctorName.Location = new System.Drawing.Point(-11, -9);
            this.lblDoctorName.Name = "lblDoctorName";
            this.lblDoctorName.Size = new System.Drawing.Size(0, 12);
            this.lblDoctorName.TabIndex = 1;
            this.lblDoctorName.Visible = false;
            // 
            // picturefaceimge
            // 
            this.picturefaceimge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picturefaceimge.Location = new System.Drawing.Point(15, 83);
            this.picturefaceimge.Name = "picturefaceimge";
            this.picturefaceimge.Size = new System.Drawing.Size(116, 125);
            this.picturefaceimge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturefaceimge.TabIndex = 6;
            this.picturefaceimge.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(13, 74, 105);
            this.label3.Location = new System.Drawing.Point(145, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 7;
            this.label3.Text = "医生姓名：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(13, 74, 105);
            this.label4.Location = new System.Drawing.Point(145, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 21);
            this.label4.TabIndex = 8;
            this.label4.Text = "职称：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 9;
            // 
            // labelname
            // 
            this.labelname.AutoSize = true;
            this.labelname.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelname.ForeColor = System.Drawing.Color.FromArgb(13, 74, 105);
            this.labelname.Location = new System.Drawing.Point(145, 99);
            this.labelname.Name = "labelname";
            this.labelname.Size = new System.Drawing.Size(69, 26);
            this.labelname.TabIndex = 8;
            this.labelname.Text = "陈芳芳";
            // 
            // labelzhicheng
            // 
            this.labelzhicheng.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelzhicheng.ForeColor = System.Drawing.Color.FromArgb(13, 74, 105);
            this.labelzhicheng.Location = new System.Drawing.Point(146, 158);
            this.labelzhicheng.Name = "labelzhicheng";
            this.labelzhicheng.Size = new System.Drawing.Size(115, 52);
            this.labelzhicheng.TabIndex = 8;
            this.labelzhicheng.Text = "副主任医师飞机上课";
            this.labelzhicheng.Click += new System.EventHandler(this.labelzhicheng_Click);
            // 
            // label_01
            // 
            this.label_01.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_01.ForeColor = System.Drawing.Color.White;
            this.label_01.Location = new System.Drawing.Point(21, 391);
            this.label_01.Name = "label_01";
            this.label_01.Size = new System.Drawing.Size(113, 25);
            this.label_01.TabIndex = 12;
            this.label_01.Text = "022 刘伟";
            // 
            // label_04
            // 
            this.label_04.BackColor = System.Drawing.Color.Transparent;
            this.label_04.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_04.ForeColor = System.Drawing.Color.White;
            this.label_04.Location = new System.Drawing.Point(136, 426);
            this.label_04.Name = "label_04";
            this.label_04.Size = new System.Drawing.Size(111, 25);
            this.label_04.TabIndex = 13;
            this.label_04.Text = "     ";
            // 
            // label_07
            // 
            this.label_07.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_07.ForeColor = System.Drawing.Color.White;
            this.label_07.Location = new System.Drawing.Point(21, 498);
            this.label_07.Name = "label_07";
            this.label_07.Size = new System.Drawing.Size(113, 25);
            this.label_07.TabIndex = 14;
            this.label_07.Text = "      ";
            // 
            // label_05
            // 
            this.label_05.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_05.ForeColor = System.Drawing.Color.White;
            this.label_05.Location = new System.Drawing.Point(21, 463);
            this.label_05.Name = "label_05";
            this.label_05.Size = new System.Drawing.Size(113, 25);
            this.label_05.TabIndex = 15;
            this.label_05.Text = "       ";
            // 
            // label_03
            // 
            this.label_03.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_03.ForeColor = System.Drawing.Color.White;
            this.label_03.Location = new System.Drawing.Point(21, 426);
            this.label_03.Name = "label_03";
            this.label_03.Size = new System.Drawing.Size(113, 25);
            this.label_03.TabIndex = 16;
            this.label_03.Text = "     ";
            // 
            // label_02
            // 
            this.label_02.BackColor = System.Drawing.Color.Transparent;
            this.label_02.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_02.ForeColor = System.Drawing.Color.White;
            this.label_02.Location = new System.Drawing.Point(136, 391);
            this.label_02.Name = "label_02";
            this.label_02.Size = new System.Drawing.Size(111, 25);
            this.label_02.TabIndex = 17;
            this.label_02.Text = "023 孙磊";
            // 
            // label_06
            // 
            this.label_06.BackColor = System.Drawing.Color.Transparent;
            this.label_06.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_06.ForeColor = System.Drawing.Color.White;
            this.label_06.Location = new System.Drawing.Point(136, 463);
            this.label_06.Name = "label_06";
            this.label_06.Size = new System.Drawing.Size(111, 25);
            this.label_06.TabIndex = 18;
            this.label_06.Text = "      ";
            // 
            // label_08
            // 
            this.label_08.BackColor = System.Drawing.Color.Transparent;
            this.label_08.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_08.ForeColor = System.Drawing.Color.White;
            this.label_08.Location = new System.Drawing.Point(136, 498);
            this.label_08.Name = "label_08";
            this.label_08.Size = new System.Drawing.Size(111, 25);
            this.label_08.TabIndex = 19;
            this.label_08.Text = "      ";
            // 
            // labelkeshi
            // 
            this.labelkeshi.AutoSize = true;
            this.labelkeshi.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelkeshi.ForeColor = System.Drawing.Color.White;
            this.labelkeshi.Location = new System.Drawing.Point(22, 20);
            this.labelkeshi.Name = "labelkeshi";
            this.labelkeshi.Size = new System.Drawing.Size(0, 28);
            this.labelkeshi.TabIndex = 20;
            // 
            // labelzhenshi
            // 
            this.labelzhenshi.AutoSize = true;
            this.labelzhenshi.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelzhenshi.ForeColor = System.Drawing.Color.White;
            this.labelzhenshi.Location = new System.Drawing.Point(155, 19);
            this.labelzhenshi.Name = "labelzhenshi";
            this.labelzhenshi.Size = new System.Drawing.Size(0, 28);
            this.labelzhenshi.TabIndex = 21;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 10000000;
            // 
            // patienid
            // 
            this.patienid.AutoSize = true;
            this.patienid.Location = new System.Drawing.Point(207, 349);
            this.patienid.Name = "patienid";
            this.patienid.Size = new System.Drawing.Size(0, 12);
            this.patienid.TabIndex = 22;
            // 
            // labeltechang
            // 
            this.labeltechang.BackColor = System.Drawing.SystemColors.Window;
            this.labeltechang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labeltechang.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labeltechang.ForeColor = System.Drawing.Color.FromArgb(13, 74, 105);
            this.labeltechang.Location = new System.Drawing.Point(0, 0);
            this.labeltechang.Name = "labeltechang";
            this.labeltechang.Size = new System.Drawing.Size(249, 59);
            this.labeltechang.TabIndex = 8;
            this.labeltechang.Text = "肿瘤";
            // 
            // labeljiuzhenzhong
            // 
            this.labeljiuzhenzhong.AutoSize = true;
            this.labeljiuzhenzhong.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labeljiuzhenzhong.ForeColor = System.Drawing.Color.Yellow;
            this.labeljiuzhenzhong.Location = new System.Drawing.Point(116, 42);
            this.labeljiuzhenzhong.Name = "labeljiuzhenzhong";
            this.labeljiuzhenzhong.Size = new System.Drawing.Size(89, 25);
            this.labeljiuzhenzhong.TabIndex = 11;
            this.labeljiuzhenzhong.Text = "021 赵强";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Yellow;
            this.label10.Location = new System.Drawing.Point(22, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 25);
            this.label10.TabIndex = 8;
            this.label10.Text = "就诊中：";
            // 
            // labeljiuzhenrenshu
            // 
            this.labeljiuzhenrenshu.AutoSize = true;
            this.labeljiuzhenrenshu.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labeljiuzhenrenshu.ForeColor = System.Drawing.Color.White;
            this.labeljiuzhenrenshu.Location = new System.Drawing.Point(116, 11);
            this.labeljiuzhenrenshu.Name = "labeljiuzhenrenshu";
            this.labeljiuzhenrenshu.Size = new System.Drawing.Size(34, 25);
            this.labeljiuzhenrenshu.TabIndex = 10;
            this.labeljiuzhenrenshu.Text = "10";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 25);
            this.label6.TabIndex = 8;
            this.label6.Text = "候诊人数：";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.labeljiuzhenrenshu);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.labeljiuzhenzhong);
            this.panel1.Location = new System.Drawing.Point(4, 297);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 75);
            this.panel1.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labeltechang);
            this.panel2.Location = new System.Drawing.Point(9, 224);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(249, 59);
            this.panel2.TabIndex = 24;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // ucDoctorDiagnosis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStrip = this.cmsSetting;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.patienid);
            this.Controls.Add(this.labelzhenshi);
            this.Controls.Add(this.labelkeshi);
            this.Controls.Add(this.label_08);
            this.Controls.Add(this.label_06);
            this.Controls.Add(this.label_02);
            this.Controls.Add(this.label_03);
            this.Controls.Add(this.label_05);
            this.Controls.Add(this.label_07);
            this.Controls.Add(this.label_04);
            this.Controls.Add(this.label_01);
            this.Controls.Add(this.lblWaitInfo);
            this.Controls.Add(this.lblDoctorType);
            this.Controls.Add(this.lblDoctorName);
            this.Controls.Add(this.labelzhicheng);
            this.Controls.Add(this.labelname);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.picturefaceimge);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.Name = "ucDoctorDiagnosis";
            this.Size = new System.Drawing.Size(265, 540);
            this.Tag = "uc1";
            this.Load += new System.EventHandler(this.ucDoctorDiagnosis_Load);
            this.SizeChanged += new System.EventHandler(this.ucDoctorDiagnosis_SizeChanged);
            this.cmsSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturefaceimge)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmtConfiguration;
        private System.Windows.Forms.Label lblWaitInfo;
        private System.Windows.Forms.Label lblDoctorType;
        private System.Windows.Forms.Label lblDoctorName;
        private System.Windows.Forms.Label labelzhicheng;
        private System.Windows.Forms.Label labelname;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picturefaceimge;
        private System.Windows.Forms.Label label_01;
        private System.Windows.Forms.Label label_04;
        private System.Windows.Forms.Label label_07;
        private System.Windows.Forms.Label label_05;
        private System.Windows.Forms.Label label_03;
        private System.Windows.Forms.Label label_02;
        private System.Windows.Forms.Label label_06;
        private System.Windows.Forms.Label label_08;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelkeshi;
        private System.Windows.Forms.Label labelzhenshi;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Label patienid;
        private System.Windows.Forms.Label labeltechang;
        private System.Windows.Forms.Label labeljiuzhenzhong;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labeljiuzhenrenshu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
