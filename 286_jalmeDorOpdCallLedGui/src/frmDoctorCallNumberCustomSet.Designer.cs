namespace jalmeDor.Opd.Call.Led.Gui
{
    partial class frmDoctorCallNumberCustomSet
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDoctorCallNumberCustomSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtViewLine = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtViewTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.m_cmdUse = new System.Windows.Forms.Button();
            this.m_cmdCancle = new System.Windows.Forms.Button();
            this.m_cmdConfirm = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtYPos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtXPos = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_txtCustomInfo = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtTopAndBottomSize = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTopAndBottomFont = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtWaitSize = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWaitFont = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtRoomSize = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtRoomFont = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtViewLine);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "显示行数设置";
            // 
            // m_txtViewLine
            // 
            this.m_txtViewLine.Location = new System.Drawing.Point(190, 26);
            this.m_txtViewLine.MaxLength = 3;
            this.m_txtViewLine.Name = "m_txtViewLine";
            this.m_txtViewLine.Size = new System.Drawing.Size(78, 23);
            this.m_txtViewLine.TabIndex = 2;
            this.m_txtViewLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_txtViewLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "设置单屏显示行数";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_txtViewTime);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(288, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(277, 62);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "单屏显示时间设置";
            // 
            // m_txtViewTime
            // 
            this.m_txtViewTime.Location = new System.Drawing.Point(189, 26);
            this.m_txtViewTime.MaxLength = 3;
            this.m_txtViewTime.Name = "m_txtViewTime";
            this.m_txtViewTime.Size = new System.Drawing.Size(78, 23);
            this.m_txtViewTime.TabIndex = 2;
            this.m_txtViewTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_txtViewTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "设置单屏显示时间(秒)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new System.Drawing.Point(5, 211);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(834, 183);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "设置说明";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(350, 14);
            this.label9.TabIndex = 4;
            this.label9.Text = "5、当前设置效果需要点击应用或者关闭才能看到效果。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(266, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "4、自定义信息设置：设置底行自定义信息";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(378, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "3、显示屏坐标设置：设置当前显示屏的横向和纵向的坐标。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(434, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "2、显示时间设置：设置当前显示屏的显示停留时间，只能输入数字。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(546, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "1、显示行数设置：设置当前显示屏的单屏显示医生列表的行数，以达到最好显示效果。";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.m_cmdUse);
            this.groupBox6.Controls.Add(this.m_cmdCancle);
            this.groupBox6.Controls.Add(this.m_cmdConfirm);
            this.groupBox6.Location = new System.Drawing.Point(5, 398);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(834, 60);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "功能区域";
            // 
            // m_cmdUse
            // 
            this.m_cmdUse.Location = new System.Drawing.Point(734, 22);
            this.m_cmdUse.Name = "m_cmdUse";
            this.m_cmdUse.Size = new System.Drawing.Size(67, 30);
            this.m_cmdUse.TabIndex = 5;
            this.m_cmdUse.Text = "应 用";
            this.m_cmdUse.UseVisualStyleBackColor = true;
            this.m_cmdUse.Click += new System.EventHandler(this.m_cmdUse_Click);
            // 
            // m_cmdCancle
            // 
            this.m_cmdCancle.Location = new System.Drawing.Point(642, 22);
            this.m_cmdCancle.Name = "m_cmdCancle";
            this.m_cmdCancle.Size = new System.Drawing.Size(67, 30);
            this.m_cmdCancle.TabIndex = 4;
            this.m_cmdCancle.Text = "取 消";
            this.m_cmdCancle.UseVisualStyleBackColor = true;
            this.m_cmdCancle.Click += new System.EventHandler(this.m_cmdCancle_Click);
            // 
            // m_cmdConfirm
            // 
            this.m_cmdConfirm.Location = new System.Drawing.Point(550, 22);
            this.m_cmdConfirm.Name = "m_cmdConfirm";
            this.m_cmdConfirm.Size = new System.Drawing.Size(67, 30);
            this.m_cmdConfirm.TabIndex = 3;
            this.m_cmdConfirm.Text = "确 定";
            this.m_cmdConfirm.UseVisualStyleBackColor = true;
            this.m_cmdConfirm.Click += new System.EventHandler(this.m_cmdConfirm_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtYPos);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.txtXPos);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new System.Drawing.Point(5, 75);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(277, 62);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "显示屏坐标设置";
            // 
            // txtYPos
            // 
            this.txtYPos.Location = new System.Drawing.Point(186, 28);
            this.txtYPos.MaxLength = 4;
            this.txtYPos.Name = "txtYPos";
            this.txtYPos.Size = new System.Drawing.Size(78, 23);
            this.txtYPos.TabIndex = 4;
            this.txtYPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(138, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 3;
            this.label12.Text = "Y坐标";
            // 
            // txtXPos
            // 
            this.txtXPos.Location = new System.Drawing.Point(54, 28);
            this.txtXPos.MaxLength = 4;
            this.txtXPos.Name = "txtXPos";
            this.txtXPos.Size = new System.Drawing.Size(78, 23);
            this.txtXPos.TabIndex = 2;
            this.txtXPos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtXPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "X坐标";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "自定义信息";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_txtCustomInfo);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(288, 143);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(551, 62);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "自定义信息设置";
            // 
            // m_txtCustomInfo
            // 
            this.m_txtCustomInfo.Location = new System.Drawing.Point(89, 28);
            this.m_txtCustomInfo.MaxLength = 1000;
            this.m_txtCustomInfo.Name = "m_txtCustomInfo";
            this.m_txtCustomInfo.Size = new System.Drawing.Size(451, 23);
            this.m_txtCustomInfo.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtWidth);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtHeight);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(288, 75);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(277, 62);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "显示屏尺寸大小";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(186, 28);
            this.txtWidth.MaxLength = 4;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(78, 23);
            this.txtWidth.TabIndex = 4;
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(145, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 3;
            this.label8.Text = "宽度";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(54, 28);
            this.txtHeight.MaxLength = 4;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(78, 23);
            this.txtHeight.TabIndex = 2;
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 14);
            this.label11.TabIndex = 1;
            this.label11.Text = "高度";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.txtTopAndBottomSize);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.txtTopAndBottomFont);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Location = new System.Drawing.Point(571, 7);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(268, 62);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "头部与底部字体设置";
            // 
            // txtTopAndBottomSize
            // 
            this.txtTopAndBottomSize.Location = new System.Drawing.Point(179, 26);
            this.txtTopAndBottomSize.MaxLength = 3;
            this.txtTopAndBottomSize.Name = "txtTopAndBottomSize";
            this.txtTopAndBottomSize.Size = new System.Drawing.Size(78, 23);
            this.txtTopAndBottomSize.TabIndex = 4;
            this.txtTopAndBottomSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(138, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 14);
            this.label14.TabIndex = 3;
            this.label14.Text = "大小";
            // 
            // txtTopAndBottomFont
            // 
            this.txtTopAndBottomFont.Location = new System.Drawing.Point(47, 26);
            this.txtTopAndBottomFont.MaxLength = 3;
            this.txtTopAndBottomFont.Name = "txtTopAndBottomFont";
            this.txtTopAndBottomFont.Size = new System.Drawing.Size(78, 23);
            this.txtTopAndBottomFont.TabIndex = 2;
            this.txtTopAndBottomFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "字体";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtWaitSize);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this.txtWaitFont);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Location = new System.Drawing.Point(571, 75);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(268, 62);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "候诊列表字体设置";
            // 
            // txtWaitSize
            // 
            this.txtWaitSize.Location = new System.Drawing.Point(179, 26);
            this.txtWaitSize.MaxLength = 3;
            this.txtWaitSize.Name = "txtWaitSize";
            this.txtWaitSize.Size = new System.Drawing.Size(78, 23);
            this.txtWaitSize.TabIndex = 4;
            this.txtWaitSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(138, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 14);
            this.label15.TabIndex = 3;
            this.label15.Text = "大小";
            // 
            // txtWaitFont
            // 
            this.txtWaitFont.Location = new System.Drawing.Point(47, 26);
            this.txtWaitFont.MaxLength = 3;
            this.txtWaitFont.Name = "txtWaitFont";
            this.txtWaitFont.Size = new System.Drawing.Size(78, 23);
            this.txtWaitFont.TabIndex = 2;
            this.txtWaitFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 14);
            this.label16.TabIndex = 1;
            this.label16.Text = "字体";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtRoomSize);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.txtRoomFont);
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Location = new System.Drawing.Point(5, 143);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(277, 62);
            this.groupBox10.TabIndex = 10;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "诊室字体设置";
            // 
            // txtRoomSize
            // 
            this.txtRoomSize.Location = new System.Drawing.Point(186, 28);
            this.txtRoomSize.MaxLength = 4;
            this.txtRoomSize.Name = "txtRoomSize";
            this.txtRoomSize.Size = new System.Drawing.Size(78, 23);
            this.txtRoomSize.TabIndex = 4;
            this.txtRoomSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(145, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 14);
            this.label17.TabIndex = 3;
            this.label17.Text = "大小";
            // 
            // txtRoomFont
            // 
            this.txtRoomFont.Location = new System.Drawing.Point(54, 28);
            this.txtRoomFont.MaxLength = 4;
            this.txtRoomFont.Name = "txtRoomFont";
            this.txtRoomFont.Size = new System.Drawing.Size(78, 23);
            this.txtRoomFont.TabIndex = 2;
            this.txtRoomFont.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 14);
            this.label18.TabIndex = 1;
            this.label18.Text = "字体";
            // 
            // frmDoctorCallNumberCustomSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 470);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDoctorCallNumberCustomSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分诊叫号电子屏自定义设置";
            this.Load += new System.EventHandler(this.frmDoctorCallNumberCustomSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtViewLine;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox m_txtViewTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.Button m_cmdConfirm;
        internal System.Windows.Forms.Button m_cmdUse;
        internal System.Windows.Forms.Button m_cmdCancle;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtYPos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtXPos;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox m_txtCustomInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtTopAndBottomFont;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTopAndBottomSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txtWaitSize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtWaitFont;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox txtRoomSize;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtRoomFont;
        private System.Windows.Forms.Label label18;
    }
}
