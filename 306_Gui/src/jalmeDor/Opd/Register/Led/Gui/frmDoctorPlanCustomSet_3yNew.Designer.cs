using System.Windows.Forms;
namespace jalmeDor.Opd.Register.Led.Gui
{
    partial class frmDoctorPlanCustomSet_3yNew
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
        /// 初始化窗体设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDoctorPlanCustomSet_3yNew));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtViewLine = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtViewTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_cmdStopColor = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_cmdOutColor = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            this.label13 = new System.Windows.Forms.Label();
            this.txtXPos2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtYPos2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtXPos3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtYPos3 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_cmdStopColor);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(288, 73);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(277, 73);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "停诊状态颜色设置";
            // 
            // m_cmdStopColor
            // 
            this.m_cmdStopColor.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.m_cmdStopColor.Location = new System.Drawing.Point(183, 22);
            this.m_cmdStopColor.Name = "m_cmdStopColor";
            this.m_cmdStopColor.Size = new System.Drawing.Size(84, 30);
            this.m_cmdStopColor.TabIndex = 6;
            this.m_cmdStopColor.Text = "点击设置";
            this.m_cmdStopColor.UseVisualStyleBackColor = false;
            this.m_cmdStopColor.Click += new System.EventHandler(this.m_cmdColor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "设置医生停诊状态颜色";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_cmdOutColor);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(5, 73);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(277, 73);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "出诊状态颜色设置";
            // 
            // m_cmdOutColor
            // 
            this.m_cmdOutColor.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.m_cmdOutColor.Location = new System.Drawing.Point(184, 22);
            this.m_cmdOutColor.Name = "m_cmdOutColor";
            this.m_cmdOutColor.Size = new System.Drawing.Size(84, 30);
            this.m_cmdOutColor.TabIndex = 5;
            this.m_cmdOutColor.Text = "点击设置";
            this.m_cmdOutColor.UseVisualStyleBackColor = false;
            this.m_cmdOutColor.Click += new System.EventHandler(this.m_cmdColor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(147, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "设置医生出诊状态颜色";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new System.Drawing.Point(5, 310);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(560, 183);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "设置说明";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(462, 14);
            this.label11.TabIndex = 5;
            this.label11.Text = "2、显示字体大小设置：设置当前显示屏的单屏显示医生列表的字体大小。";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 159);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(350, 14);
            this.label9.TabIndex = 4;
            this.label9.Text = "5、当前设置效果需要点击应用或者关闭才能看到效果。";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 133);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(448, 14);
            this.label8.TabIndex = 3;
            this.label8.Text = "4、停诊状态颜色设置：设置当前医生停诊状态在电子屏中的显示颜色。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(448, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "3、出诊状态颜色设置：设置当前医生出诊状态在电子屏中的显示颜色。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 81);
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
            this.groupBox6.Location = new System.Drawing.Point(5, 506);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(560, 60);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "功能区域";
            // 
            // m_cmdUse
            // 
            this.m_cmdUse.Location = new System.Drawing.Point(461, 19);
            this.m_cmdUse.Name = "m_cmdUse";
            this.m_cmdUse.Size = new System.Drawing.Size(67, 30);
            this.m_cmdUse.TabIndex = 5;
            this.m_cmdUse.Text = "应 用";
            this.m_cmdUse.UseVisualStyleBackColor = true;
            this.m_cmdUse.Click += new System.EventHandler(this.m_cmdUse_Click);
            // 
            // m_cmdCancle
            // 
            this.m_cmdCancle.Location = new System.Drawing.Point(369, 19);
            this.m_cmdCancle.Name = "m_cmdCancle";
            this.m_cmdCancle.Size = new System.Drawing.Size(67, 30);
            this.m_cmdCancle.TabIndex = 4;
            this.m_cmdCancle.Text = "取 消";
            this.m_cmdCancle.UseVisualStyleBackColor = true;
            this.m_cmdCancle.Click += new System.EventHandler(this.m_cmdCancle_Click);
            // 
            // m_cmdConfirm
            // 
            this.m_cmdConfirm.Location = new System.Drawing.Point(277, 19);
            this.m_cmdConfirm.Name = "m_cmdConfirm";
            this.m_cmdConfirm.Size = new System.Drawing.Size(67, 30);
            this.m_cmdConfirm.TabIndex = 3;
            this.m_cmdConfirm.Text = "确 定";
            this.m_cmdConfirm.UseVisualStyleBackColor = true;
            this.m_cmdConfirm.Click += new System.EventHandler(this.m_cmdConfirm_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtYPos3);
            this.groupBox7.Controls.Add(this.txtYPos2);
            this.groupBox7.Controls.Add(this.txtYPos);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.txtXPos3);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtXPos2);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.txtXPos);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new System.Drawing.Point(5, 152);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(560, 139);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "显示屏坐标设置";
            // 
            // txtYPos
            // 
            this.txtYPos.Location = new System.Drawing.Point(386, 26);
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
            this.label12.Location = new System.Drawing.Point(298, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 3;
            this.label12.Text = "Y坐标(像素)";
            // 
            // txtXPos
            // 
            this.txtXPos.Location = new System.Drawing.Point(190, 26);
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
            this.label10.Location = new System.Drawing.Point(66, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(126, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "第一屏X坐标(像素)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(66, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "第二屏X坐标(像素)";
            // 
            // txtXPos2
            // 
            this.txtXPos2.Location = new System.Drawing.Point(190, 63);
            this.txtXPos2.MaxLength = 4;
            this.txtXPos2.Name = "txtXPos2";
            this.txtXPos2.Size = new System.Drawing.Size(78, 23);
            this.txtXPos2.TabIndex = 2;
            this.txtXPos2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtXPos2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(298, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 14);
            this.label14.TabIndex = 3;
            this.label14.Text = "Y坐标(像素)";
            // 
            // txtYPos2
            // 
            this.txtYPos2.Location = new System.Drawing.Point(386, 63);
            this.txtYPos2.MaxLength = 4;
            this.txtYPos2.Name = "txtYPos2";
            this.txtYPos2.Size = new System.Drawing.Size(78, 23);
            this.txtYPos2.TabIndex = 4;
            this.txtYPos2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYPos2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(66, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 14);
            this.label15.TabIndex = 1;
            this.label15.Text = "第三屏X坐标(像素)";
            // 
            // txtXPos3
            // 
            this.txtXPos3.Location = new System.Drawing.Point(190, 98);
            this.txtXPos3.MaxLength = 4;
            this.txtXPos3.Name = "txtXPos3";
            this.txtXPos3.Size = new System.Drawing.Size(78, 23);
            this.txtXPos3.TabIndex = 2;
            this.txtXPos3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtXPos3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(298, 102);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 14);
            this.label16.TabIndex = 3;
            this.label16.Text = "Y坐标(像素)";
            // 
            // txtYPos3
            // 
            this.txtYPos3.Location = new System.Drawing.Point(386, 98);
            this.txtYPos3.MaxLength = 4;
            this.txtYPos3.Name = "txtYPos3";
            this.txtYPos3.Size = new System.Drawing.Size(78, 23);
            this.txtYPos3.TabIndex = 4;
            this.txtYPos3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYPos3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtViewLine_KeyPress);
            // 
            // frmDoctorPlanCustomSet_3yNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 572);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDoctorPlanCustomSet_3yNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "排班电子屏列表自定义设置";
            this.Load += new System.EventHandler(this.frmDoctorPlanCustomSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private Label label1;
        private TextBox m_txtViewLine;
        private GroupBox groupBox2;
        private TextBox m_txtViewTime;
        private Label label2;
        private GroupBox groupBox3;
        private Label label3;
        private GroupBox groupBox4;
        private Label label4;
        private GroupBox groupBox5;
        private Label label5;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label9;
        private GroupBox groupBox6;
        private Button m_cmdOutColor;
        private Button m_cmdStopColor;
        internal Button m_cmdConfirm;
        internal Button m_cmdUse;
        internal Button m_cmdCancle;
        private Label label11;
        private GroupBox groupBox7;
        private TextBox txtYPos;
        private Label label12;
        private TextBox txtXPos;
        private Label label10;
        private TextBox txtYPos3;
        private TextBox txtYPos2;
        private Label label16;
        private Label label14;
        private TextBox txtXPos3;
        private Label label15;
        private TextBox txtXPos2;
        private Label label13;
    }
}
