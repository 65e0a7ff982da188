using jalmeDor.CommunityModule;
using System;
using System.Windows.Forms;
namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantWomanManageSB
    {
        private void InitializeComponentPart5()
        {
            this.m_rdbHIV_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbHIV_2
            // 
            this.m_rdbHIV_2.AutoSize = true;
            this.m_rdbHIV_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIV_2.Location = new System.Drawing.Point(135, 5);
            this.m_rdbHIV_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIV_2.Name = "m_rdbHIV_2";
            this.m_rdbHIV_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbHIV_2.TabIndex = 2;
            this.m_rdbHIV_2.TabStop = true;
            this.m_rdbHIV_2.Text = "+";
            this.m_rdbHIV_2.UseVisualStyleBackColor = true;
            this.m_rdbHIV_2.CheckedChanged += new System.EventHandler(this.m_rdbHIV_2_CheckedChanged);
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.m_rdbJCGW_W);
            this.panel40.Controls.Add(this.m_rdbJCGW_YB);
            this.panel40.Controls.Add(this.m_rdbJCGW_YZ);
            this.panel40.Location = new System.Drawing.Point(101, 412);
            this.panel40.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(205, 36);
            this.panel40.TabIndex = 23;
            this.panel40.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbJCGW_W
            // 
            this.m_rdbJCGW_W.AutoSize = true;
            this.m_rdbJCGW_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJCGW_W.Location = new System.Drawing.Point(3, 5);
            this.m_rdbJCGW_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJCGW_W.Name = "m_rdbJCGW_W";
            this.m_rdbJCGW_W.Size = new System.Drawing.Size(48, 24);
            this.m_rdbJCGW_W.TabIndex = 0;
            this.m_rdbJCGW_W.TabStop = true;
            this.m_rdbJCGW_W.Text = "1无";
            this.m_rdbJCGW_W.UseVisualStyleBackColor = true;
            this.m_rdbJCGW_W.CheckedChanged += new System.EventHandler(this.m_rdbJCGW_W_CheckedChanged);
            // 
            // m_rdbJCGW_YB
            // 
            this.m_rdbJCGW_YB.AutoSize = true;
            this.m_rdbJCGW_YB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJCGW_YB.Location = new System.Drawing.Point(61, 5);
            this.m_rdbJCGW_YB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJCGW_YB.Name = "m_rdbJCGW_YB";
            this.m_rdbJCGW_YB.Size = new System.Drawing.Size(62, 24);
            this.m_rdbJCGW_YB.TabIndex = 1;
            this.m_rdbJCGW_YB.TabStop = true;
            this.m_rdbJCGW_YB.Text = "2一般";
            this.m_rdbJCGW_YB.UseVisualStyleBackColor = true;
            this.m_rdbJCGW_YB.CheckedChanged += new System.EventHandler(this.m_rdbJCGW_W_CheckedChanged);
            // 
            // m_rdbJCGW_YZ
            // 
            this.m_rdbJCGW_YZ.AutoSize = true;
            this.m_rdbJCGW_YZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJCGW_YZ.Location = new System.Drawing.Point(136, 5);
            this.m_rdbJCGW_YZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJCGW_YZ.Name = "m_rdbJCGW_YZ";
            this.m_rdbJCGW_YZ.Size = new System.Drawing.Size(62, 24);
            this.m_rdbJCGW_YZ.TabIndex = 2;
            this.m_rdbJCGW_YZ.TabStop = true;
            this.m_rdbJCGW_YZ.Text = "3严重";
            this.m_rdbJCGW_YZ.UseVisualStyleBackColor = true;
            this.m_rdbJCGW_YZ.CheckedChanged += new System.EventHandler(this.m_rdbJCGW_W_CheckedChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_rdbMDXQXSY_3);
            this.panel9.Controls.Add(this.m_rdbMDXQXSY_1);
            this.panel9.Controls.Add(this.m_rdbMDXQXSY_2);
            this.panel9.Location = new System.Drawing.Point(199, 252);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(329, 36);
            this.panel9.TabIndex = 13;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbMDXQXSY_3
            // 
            this.m_rdbMDXQXSY_3.AutoSize = true;
            this.m_rdbMDXQXSY_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDXQXSY_3.Location = new System.Drawing.Point(6, 5);
            this.m_rdbMDXQXSY_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDXQXSY_3.Name = "m_rdbMDXQXSY_3";
            this.m_rdbMDXQXSY_3.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMDXQXSY_3.TabIndex = 0;
            this.m_rdbMDXQXSY_3.TabStop = true;
            this.m_rdbMDXQXSY_3.Text = "未测";
            this.m_rdbMDXQXSY_3.UseVisualStyleBackColor = true;
            // 
            // m_rdbMDXQXSY_1
            // 
            this.m_rdbMDXQXSY_1.AutoSize = true;
            this.m_rdbMDXQXSY_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDXQXSY_1.Location = new System.Drawing.Point(73, 5);
            this.m_rdbMDXQXSY_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDXQXSY_1.Name = "m_rdbMDXQXSY_1";
            this.m_rdbMDXQXSY_1.Size = new System.Drawing.Size(41, 24);
            this.m_rdbMDXQXSY_1.TabIndex = 1;
            this.m_rdbMDXQXSY_1.TabStop = true;
            this.m_rdbMDXQXSY_1.Text = "—";
            this.m_rdbMDXQXSY_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbMDXQXSY_2
            // 
            this.m_rdbMDXQXSY_2.AutoSize = true;
            this.m_rdbMDXQXSY_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDXQXSY_2.Location = new System.Drawing.Point(135, 5);
            this.m_rdbMDXQXSY_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDXQXSY_2.Name = "m_rdbMDXQXSY_2";
            this.m_rdbMDXQXSY_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbMDXQXSY_2.TabIndex = 2;
            this.m_rdbMDXQXSY_2.TabStop = true;
            this.m_rdbMDXQXSY_2.Text = "+";
            this.m_rdbMDXQXSY_2.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_rdbZZ_W);
            this.panel12.Controls.Add(this.m_rdbZZ_Y);
            this.panel12.Location = new System.Drawing.Point(101, 498);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(101, 36);
            this.panel12.TabIndex = 27;
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbZZ_W
            // 
            this.m_rdbZZ_W.AutoSize = true;
            this.m_rdbZZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_W.Location = new System.Drawing.Point(3, 5);
            this.m_rdbZZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_W.Name = "m_rdbZZ_W";
            this.m_rdbZZ_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_W.TabIndex = 1;
            this.m_rdbZZ_W.TabStop = true;
            this.m_rdbZZ_W.Text = "无";
            this.m_rdbZZ_W.UseVisualStyleBackColor = true;
            // 
            // m_rdbZZ_Y
            // 
            this.m_rdbZZ_Y.AutoSize = true;
            this.m_rdbZZ_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_Y.Location = new System.Drawing.Point(56, 5);
            this.m_rdbZZ_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_Y.Name = "m_rdbZZ_Y";
            this.m_rdbZZ_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_Y.TabIndex = 0;
            this.m_rdbZZ_Y.TabStop = true;
            this.m_rdbZZ_Y.Text = "有";
            this.m_rdbZZ_Y.UseVisualStyleBackColor = true;
            this.m_rdbZZ_Y.CheckedChanged += new System.EventHandler(this.m_rdbZZ_Y_CheckedChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_rdbZTPG_WJYC);
            this.panel11.Controls.Add(this.m_rdbZTPG_YC);
            this.panel11.Location = new System.Drawing.Point(101, 455);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(169, 36);
            this.panel11.TabIndex = 25;
            this.panel11.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbZTPG_WJYC
            // 
            this.m_rdbZTPG_WJYC.AutoSize = true;
            this.m_rdbZTPG_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZTPG_WJYC.Location = new System.Drawing.Point(3, 5);
            this.m_rdbZTPG_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZTPG_WJYC.Name = "m_rdbZTPG_WJYC";
            this.m_rdbZTPG_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbZTPG_WJYC.TabIndex = 0;
            this.m_rdbZTPG_WJYC.TabStop = true;
            this.m_rdbZTPG_WJYC.Text = "未见异常";
            this.m_rdbZTPG_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbZTPG_YC
            // 
            this.m_rdbZTPG_YC.AutoSize = true;
            this.m_rdbZTPG_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZTPG_YC.Location = new System.Drawing.Point(101, 5);
            this.m_rdbZTPG_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZTPG_YC.Name = "m_rdbZTPG_YC";
            this.m_rdbZTPG_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbZTPG_YC.TabIndex = 1;
            this.m_rdbZTPG_YC.TabStop = true;
            this.m_rdbZTPG_YC.Text = "异常";
            this.m_rdbZTPG_YC.UseVisualStyleBackColor = true;
            this.m_rdbZTPG_YC.CheckedChanged += new System.EventHandler(this.m_rdbZTPG_YC_CheckedChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(22, 12);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 20);
            this.label41.TabIndex = 24;
            this.label41.Text = "辅助检查:";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label112.Location = new System.Drawing.Point(93, 210);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(72, 20);
            this.label112.TabIndex = 25;
            this.label112.Text = "血        型:";
            this.label112.Click += new System.EventHandler(this.label112_Click);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label113.Location = new System.Drawing.Point(557, 210);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(85, 20);
            this.label113.TabIndex = 25;
            this.label113.Text = "HBsAg检测:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label48.Location = new System.Drawing.Point(93, 93);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(54, 20);
            this.label48.TabIndex = 22;
            this.label48.Text = "尿常规:";
            this.label48.Click += new System.EventHandler(this.label48_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(585, 164);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 20);
            this.label20.TabIndex = 25;
            this.label20.Text = "尿HCG:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label42.Location = new System.Drawing.Point(93, 12);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 20);
            this.label42.TabIndex = 22;
            this.label42.Text = "血  常  规:";
            this.label42.Click += new System.EventHandler(this.label42_Click);
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label114.Location = new System.Drawing.Point(22, 419);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(68, 20);
            this.label114.TabIndex = 23;
            this.label114.Text = "建册高危:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label51.Location = new System.Drawing.Point(93, 52);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(100, 20);
            this.label51.TabIndex = 25;
            this.label51.Text = "HIV 抗体 检测:";
            this.label51.Click += new System.EventHandler(this.label51_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label50.Location = new System.Drawing.Point(93, 259);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(84, 20);
            this.label50.TabIndex = 23;
            this.label50.Text = "梅 毒  检 测:";
            this.label50.Click += new System.EventHandler(this.label50_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label38.Location = new System.Drawing.Point(22, 506);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(64, 20);
            this.label38.TabIndex = 22;
            this.label38.Text = "转      诊:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label55.Location = new System.Drawing.Point(19, 585);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(102, 20);
            this.label55.TabIndex = 22;
            this.label55.Text = "*下次随访日期:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label52.Location = new System.Drawing.Point(22, 463);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(68, 20);
            this.label52.TabIndex = 22;
            this.label52.Text = "总体评估:";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(536, 545);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(23, 20);
            this.label118.TabIndex = 75;
            this.label118.Text = "周";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(306, 339);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(57, 20);
            this.label152.TabIndex = 76;
            this.label152.Text = "μmol/L";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(271, 545);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(23, 20);
            this.label116.TabIndex = 75;
            this.label116.Text = "周";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(897, 375);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(61, 20);
            this.label160.TabIndex = 72;
            this.label160.Text = "mmol/L";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(900, 301);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(57, 20);
            this.label151.TabIndex = 75;
            this.label151.Text = "μmol/L";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(306, 376);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(57, 20);
            this.label155.TabIndex = 71;
            this.label155.Text = "μmol/L";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.m_dtpCJDate);
            this.tabPage2.Controls.Add(this.m_dtpCQFZ_SFRQ);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.m_cboCJDD);
            this.tabPage2.Controls.Add(this.panel41);
            this.tabPage2.Controls.Add(this.panel18);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.label75);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_ZZJG);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_SFDXQM);
            this.tabPage2.Controls.Add(this.m_lsvCQSF_SFYS);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_ZZYY);
            this.tabPage2.Controls.Add(this.label72);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_FLYC);
            this.tabPage2.Controls.Add(this.label73);
            this.tabPage2.Controls.Add(this.m_dtpCQFZ_XCSFRQ);
            this.tabPage2.Controls.Add(this.label76);
            this.tabPage2.Controls.Add(this.panel15);
            this.tabPage2.Controls.Add(this.m_txtFollowUpTime);
            this.tabPage2.Controls.Add(this.label74);
            this.tabPage2.Controls.Add(this.m_cboLCFZJL);
            this.tabPage2.Controls.Add(this.label77);
            this.tabPage2.Controls.Add(this.panel14);
            this.tabPage2.Controls.Add(this.label71);
            this.tabPage2.Controls.Add(this.label70);
            this.tabPage2.Controls.Add(this.m_txtLJCJCS);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_YZ);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.label79);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.label80);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.label123);
            this.tabPage2.Controls.Add(this.label58);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(981, 398);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "产前随访";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // m_dtpCJDate
            // 
            this.m_dtpCJDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCJDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCJDate.Location = new System.Drawing.Point(666, 108);
            this.m_dtpCJDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Legal;
            this.m_dtpCJDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCJDate.Mask = "0000年90月90日";
            this.m_dtpCJDate.Name = "m_dtpCJDate";
            this.m_dtpCJDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpCJDate.TabIndex = 6;
            this.m_dtpCJDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpCJDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_dtpCJDate_PreviewKeyDown);
            // 
            // m_dtpCQFZ_SFRQ
            // 
            this.m_dtpCQFZ_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCQFZ_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCQFZ_SFRQ.Location = new System.Drawing.Point(122, 21);
            this.m_dtpCQFZ_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Legal;
            this.m_dtpCQFZ_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCQFZ_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCQFZ_SFRQ.Name = "m_dtpCQFZ_SFRQ";
            this.m_dtpCQFZ_SFRQ.Size = new System.Drawing.Size(158, 26);
            this.m_dtpCQFZ_SFRQ.TabIndex = 0;
            this.m_dtpCQFZ_SFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel45);
            this.groupBox1.Controls.Add(this.m_txtCQFZ_QTJC);
            this.groupBox1.Controls.Add(this.panel44);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.panel43);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.panel42);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label69);
            this.groupBox1.Location = new System.Drawing.Point(11, 149);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(953, 133);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "最近一次产检结果";
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.m_rdbCQSC_2);
            this.panel45.Controls.Add(this.m_rdbCQSC_1);
            this.panel45.Controls.Add(this.m_rdbCQSC_3);
            this.panel45.Location = new System.Drawing.Point(368, 78);
            this.panel45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(164, 36);
            this.panel45.TabIndex = 3;
            this.panel45.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQSC_2
            // 
            this.m_rdbCQSC_2.AutoSize = true;
            this.m_rdbCQSC_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQSC_2.Location = new System.Drawing.Point(122, 5);
            this.m_rdbCQSC_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQSC_2.Name = "m_rdbCQSC_2";
            this.m_rdbCQSC_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbCQSC_2.TabIndex = 2;
            this.m_rdbCQSC_2.TabStop = true;
            this.m_rdbCQSC_2.Text = "+";
            this.m_rdbCQSC_2.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQSC_1
            // 
            this.m_rdbCQSC_1.AutoSize = true;
            this.m_rdbCQSC_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQSC_1.Location = new System.Drawing.Point(71, 5);
            this.m_rdbCQSC_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQSC_1.Name = "m_rdbCQSC_1";
            this.m_rdbCQSC_1.Size = new System.Drawing.Size(41, 24);
            this.m_rdbCQSC_1.TabIndex = 1;
            this.m_rdbCQSC_1.TabStop = true;
            this.m_rdbCQSC_1.Text = "—";
            this.m_rdbCQSC_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQSC_3
            // 
            this.m_rdbCQSC_3.AutoSize = true;
            this.m_rdbCQSC_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQSC_3.Location = new System.Drawing.Point(3, 5);
            this.m_rdbCQSC_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQSC_3.Name = "m_rdbCQSC_3";
            this.m_rdbCQSC_3.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCQSC_3.TabIndex = 0;
            this.m_rdbCQSC_3.TabStop = true;
            this.m_rdbCQSC_3.Text = "未测";
            this.m_rdbCQSC_3.UseVisualStyleBackColor = true;
            // 
            // m_txtCQFZ_QTJC
            // 
            this.m_txtCQFZ_QTJC.AccessibleDescription = "";
            this.m_txtCQFZ_QTJC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtCQFZ_QTJC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtCQFZ_QTJC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtCQFZ_QTJC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtCQFZ_QTJC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtCQFZ_QTJC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCQFZ_QTJC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtCQFZ_QTJC.ListBackColor = System.Drawing.Color.White;
            this.m_txtCQFZ_QTJC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtCQFZ_QTJC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtCQFZ_QTJC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtCQFZ_QTJC.Location = new System.Drawing.Point(631, 85);
            this.m_txtCQFZ_QTJC.m_BlnEnableItemEventMenu = true;
            this.m_txtCQFZ_QTJC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_QTJC.MaxLength = 2000;
            this.m_txtCQFZ_QTJC.Name = "m_txtCQFZ_QTJC";
            this.m_txtCQFZ_QTJC.SelectedIndex = -1;
            this.m_txtCQFZ_QTJC.SelectedItem = null;
            this.m_txtCQFZ_QTJC.SelectionStart = 0;
            this.m_txtCQFZ_QTJC.Size = new System.Drawing.Size(310, 26);
            this.m_txtCQFZ_QTJC.TabIndex = 4;
            this.m_txtCQFZ_QTJC.TextBackColor = System.Drawing.Color.White;
            this.m_txtCQFZ_QTJC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtCQFZ_QTJC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtCQFZ_QTJC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtCQFZ_QTJC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtCQFZ_QTJC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.m_rdbCQFZ_HBsAg_2);
            this.panel44.Controls.Add(this.m_rdbCQFZ_HBsAg_1);
            this.panel44.Controls.Add(this.m_rdbCQFZ_HBsAg_3);
            this.panel44.Location = new System.Drawing.Point(105, 78);
            this.panel44.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(164, 36);
            this.panel44.TabIndex = 2;
            this.panel44.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQFZ_HBsAg_2
            // 
            this.m_rdbCQFZ_HBsAg_2.AutoSize = true;
            this.m_rdbCQFZ_HBsAg_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_HBsAg_2.Location = new System.Drawing.Point(122, 5);
            this.m_rdbCQFZ_HBsAg_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_HBsAg_2.Name = "m_rdbCQFZ_HBsAg_2";
            this.m_rdbCQFZ_HBsAg_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbCQFZ_HBsAg_2.TabIndex = 2;
            this.m_rdbCQFZ_HBsAg_2.TabStop = true;
            this.m_rdbCQFZ_HBsAg_2.Text = "+";
            this.m_rdbCQFZ_HBsAg_2.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_HBsAg_1
            // 
            this.m_rdbCQFZ_HBsAg_1.AutoSize = true;
            this.m_rdbCQFZ_HBsAg_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_HBsAg_1.Location = new System.Drawing.Point(71, 5);
            this.m_rdbCQFZ_HBsAg_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_HBsAg_1.Name = "m_rdbCQFZ_HBsAg_1";
            this.m_rdbCQFZ_HBsAg_1.Size = new System.Drawing.Size(41, 24);
            this.m_rdbCQFZ_HBsAg_1.TabIndex = 1;
            this.m_rdbCQFZ_HBsAg_1.TabStop = true;
            this.m_rdbCQFZ_HBsAg_1.Text = "—";
            this.m_rdbCQFZ_HBsAg_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_HBsAg_3
            // 
            this.m_rdbCQFZ_HBsAg_3.AutoSize = true;
            this.m_rdbCQFZ_HBsAg_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_HBsAg_3.Location = new System.Drawing.Point(3, 5);
            this.m_rdbCQFZ_HBsAg_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_HBsAg_3.Name = "m_rdbCQFZ_HBsAg_3";
            this.m_rdbCQFZ_HBsAg_3.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCQFZ_HBsAg_3.TabIndex = 0;
            this.m_rdbCQFZ_HBsAg_3.TabStop = true;
            this.m_rdbCQFZ_HBsAg_3.Text = "未测";
            this.m_rdbCQFZ_HBsAg_3.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label62.Location = new System.Drawing.Point(295, 85);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 20);
            this.label62.TabIndex = 93;
            this.label62.Text = "产前筛查:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label61.Location = new System.Drawing.Point(15, 86);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(85, 20);
            this.label61.TabIndex = 93;
            this.label61.Text = "HBsAg检测:";
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.m_rdbMDSC_2);
            this.panel43.Controls.Add(this.m_rdbMDSC_1);
            this.panel43.Controls.Add(this.m_rdbMDSC_3);
            this.panel43.Location = new System.Drawing.Point(368, 28);
            this.panel43.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(164, 36);
            this.panel43.TabIndex = 1;
            this.panel43.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbMDSC_2
            // 
            this.m_rdbMDSC_2.AutoSize = true;
            this.m_rdbMDSC_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDSC_2.Location = new System.Drawing.Point(122, 5);
            this.m_rdbMDSC_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDSC_2.Name = "m_rdbMDSC_2";
            this.m_rdbMDSC_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbMDSC_2.TabIndex = 2;
            this.m_rdbMDSC_2.TabStop = true;
            this.m_rdbMDSC_2.Text = "+";
            this.m_rdbMDSC_2.UseVisualStyleBackColor = true;
            // 
            // m_rdbMDSC_1
            // 
            this.m_rdbMDSC_1.AutoSize = true;
            this.m_rdbMDSC_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDSC_1.Location = new System.Drawing.Point(71, 5);
            this.m_rdbMDSC_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDSC_1.Name = "m_rdbMDSC_1";
            this.m_rdbMDSC_1.Size = new System.Drawing.Size(41, 24);
            this.m_rdbMDSC_1.TabIndex = 1;
            this.m_rdbMDSC_1.TabStop = true;
            this.m_rdbMDSC_1.Text = "—";
            this.m_rdbMDSC_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbMDSC_3
            // 
            this.m_rdbMDSC_3.AutoSize = true;
            this.m_rdbMDSC_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDSC_3.Location = new System.Drawing.Point(3, 5);
            this.m_rdbMDSC_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDSC_3.Name = "m_rdbMDSC_3";
            this.m_rdbMDSC_3.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMDSC_3.TabIndex = 0;
            this.m_rdbMDSC_3.TabStop = true;
            this.m_rdbMDSC_3.Text = "未测";
            this.m_rdbMDSC_3.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label60.Location = new System.Drawing.Point(295, 36);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(68, 20);
            this.label60.TabIndex = 93;
            this.label60.Text = "梅毒筛查:";
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.m_rdbHIVSC_2);
            this.panel42.Controls.Add(this.m_rdbHIVSC_1);
            this.panel42.Controls.Add(this.m_rdbHIVSC_3);
            this.panel42.Location = new System.Drawing.Point(105, 28);
            this.panel42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(164, 36);
            this.panel42.TabIndex = 0;
            this.panel42.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbHIVSC_2
            // 
            this.m_rdbHIVSC_2.AutoSize = true;
            this.m_rdbHIVSC_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIVSC_2.Location = new System.Drawing.Point(122, 5);
            this.m_rdbHIVSC_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIVSC_2.Name = "m_rdbHIVSC_2";
            this.m_rdbHIVSC_2.Size = new System.Drawing.Size(36, 24);
            this.m_rdbHIVSC_2.TabIndex = 2;
            this.m_rdbHIVSC_2.TabStop = true;
            this.m_rdbHIVSC_2.Text = "+";
            this.m_rdbHIVSC_2.UseVisualStyleBackColor = true;
            // 
            // m_rdbHIVSC_1
            // 
            this.m_rdbHIVSC_1.AutoSize = true;
            this.m_rdbHIVSC_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIVSC_1.Location = new System.Drawing.Point(71, 5);
            this.m_rdbHIVSC_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIVSC_1.Name = "m_rdbHIVSC_1";
            this.m_rdbHIVSC_1.Size = new System.Drawing.Size(41, 24);
            this.m_rdbHIVSC_1.TabIndex = 1;
            this.m_rdbHIVSC_1.TabStop = true;
            this.m_rdbHIVSC_1.Text = "—";
            this.m_rdbHIVSC_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbHIVSC_3
            // 
            this.m_rdbHIVSC_3.AutoSize = true;
            this.m_rdbHIVSC_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIVSC_3.Location = new System.Drawing.Point(3, 5);
            this.m_rdbHIVSC_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIVSC_3.Name = "m_rdbHIVSC_3";
            this.m_rdbHIVSC_3.Size = new System.Drawing.Size(54, 24);
            this.m_rdbHIVSC_3.TabIndex = 0;
            this.m_rdbHIVSC_3.TabStop = true;
            this.m_rdbHIVSC_3.Text = "未测";
            this.m_rdbHIVSC_3.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(20, 35);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 20);
            this.label33.TabIndex = 93;
            this.label33.Text = "HIV    筛查:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label69.Location = new System.Drawing.Point(573, 88);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(48, 20);
            this.label69.TabIndex = 91;
            this.label69.Text = "其  他:";
            // 
            // m_cboCJDD
            // 
            this.m_cboCJDD.AccessibleDescription = "";
            this.m_cboCJDD.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCJDD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCJDD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCJDD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCJDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCJDD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCJDD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCJDD.ListBackColor = System.Drawing.Color.White;
            this.m_cboCJDD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCJDD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCJDD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCJDD.Location = new System.Drawing.Point(122, 107);
            this.m_cboCJDD.m_BlnEnableItemEventMenu = true;
            this.m_cboCJDD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCJDD.MaxLength = 2000;
            this.m_cboCJDD.Name = "m_cboCJDD";
            this.m_cboCJDD.SelectedIndex = -1;
            this.m_cboCJDD.SelectedItem = null;
            this.m_cboCJDD.SelectionStart = 0;
            this.m_cboCJDD.Size = new System.Drawing.Size(373, 26);
            this.m_cboCJDD.TabIndex = 5;
            this.m_cboCJDD.TextBackColor = System.Drawing.Color.White;
            this.m_cboCJDD.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCJDD.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCJDD.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCJDD.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCJDD.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.m_rdbSFFS_DH);
            this.panel41.Controls.Add(this.m_rdbSFFS_JT);
            this.panel41.Controls.Add(this.m_rdbSFFS_MZ);
            this.panel41.Location = new System.Drawing.Point(122, 60);
            this.panel41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(192, 36);
            this.panel41.TabIndex = 2;
            this.panel41.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbSFFS_DH
            // 
            this.m_rdbSFFS_DH.AutoSize = true;
            this.m_rdbSFFS_DH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFFS_DH.Location = new System.Drawing.Point(129, 5);
            this.m_rdbSFFS_DH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSFFS_DH.Name = "m_rdbSFFS_DH";
            this.m_rdbSFFS_DH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbSFFS_DH.TabIndex = 2;
            this.m_rdbSFFS_DH.TabStop = true;
            this.m_rdbSFFS_DH.Text = "电话";
            this.m_rdbSFFS_DH.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFFS_JT
            // 
            this.m_rdbSFFS_JT.AutoSize = true;
            this.m_rdbSFFS_JT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFFS_JT.Location = new System.Drawing.Point(66, 5);
            this.m_rdbSFFS_JT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSFFS_JT.Name = "m_rdbSFFS_JT";
            this.m_rdbSFFS_JT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbSFFS_JT.TabIndex = 1;
            this.m_rdbSFFS_JT.TabStop = true;
            this.m_rdbSFFS_JT.Text = "家庭";
            this.m_rdbSFFS_JT.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFFS_MZ
            // 
            this.m_rdbSFFS_MZ.AutoSize = true;
            this.m_rdbSFFS_MZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFFS_MZ.Location = new System.Drawing.Point(3, 5);
            this.m_rdbSFFS_MZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSFFS_MZ.Name = "m_rdbSFFS_MZ";
            this.m_rdbSFFS_MZ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbSFFS_MZ.TabIndex = 0;
            this.m_rdbSFFS_MZ.TabStop = true;
            this.m_rdbSFFS_MZ.Text = "门诊";
            this.m_rdbSFFS_MZ.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_chkCQFZ_GRWS);
            this.panel18.Controls.Add(this.m_chkCQFZ_XL);
            this.panel18.Controls.Add(this.m_chkCQFZ_YD);
            this.panel18.Controls.Add(this.m_chkCQFZ_SS);
            this.panel18.Controls.Add(this.m_chkCQFZ_ZWJH);
            this.panel18.Controls.Add(this.m_chkCQFZ_MRWY);
            this.panel18.Controls.Add(this.m_chkCQFZ_FMZB);
            this.panel18.Location = new System.Drawing.Point(116, 342);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(846, 39);
            this.panel18.TabIndex = 10;
            // 
            // m_chkCQFZ_GRWS
            // 
            this.m_chkCQFZ_GRWS.AutoSize = true;
            this.m_chkCQFZ_GRWS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_GRWS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_GRWS.Location = new System.Drawing.Point(6, 7);
            this.m_chkCQFZ_GRWS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_GRWS.Name = "m_chkCQFZ_GRWS";
            this.m_chkCQFZ_GRWS.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_GRWS.TabIndex = 0;
            this.m_chkCQFZ_GRWS.Text = "个人卫生";
            this.m_chkCQFZ_GRWS.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_XL
            // 
            this.m_chkCQFZ_XL.AutoSize = true;
            this.m_chkCQFZ_XL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_XL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_XL.Location = new System.Drawing.Point(243, 7);
            this.m_chkCQFZ_XL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_XL.Name = "m_chkCQFZ_XL";
            this.m_chkCQFZ_XL.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_XL.TabIndex = 2;
            this.m_chkCQFZ_XL.Text = "心理";
            this.m_chkCQFZ_XL.UseVisualStyleBackColor = true;
            this.m_chkCQFZ_XL.CheckedChanged += new System.EventHandler(this.m_chkCQFZ_XL_CheckedChanged);
            // 
            // m_chkCQFZ_YD
            // 
            this.m_chkCQFZ_YD.AutoSize = true;
            this.m_chkCQFZ_YD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_YD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_YD.Location = new System.Drawing.Point(357, 7);
            this.m_chkCQFZ_YD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_YD.Name = "m_chkCQFZ_YD";
            this.m_chkCQFZ_YD.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_YD.TabIndex = 3;
            this.m_chkCQFZ_YD.Text = "运动";
            this.m_chkCQFZ_YD.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_SS
            // 
            this.m_chkCQFZ_SS.AutoSize = true;
            this.m_chkCQFZ_SS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_SS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_SS.Location = new System.Drawing.Point(134, 7);
            this.m_chkCQFZ_SS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_SS.Name = "m_chkCQFZ_SS";
            this.m_chkCQFZ_SS.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_SS.TabIndex = 1;
            this.m_chkCQFZ_SS.Text = "膳食";
            this.m_chkCQFZ_SS.UseVisualStyleBackColor = true;
            this.m_chkCQFZ_SS.CheckedChanged += new System.EventHandler(this.m_chkCQFZ_SS_CheckedChanged);
            // 
            // m_chkCQFZ_ZWJH
            // 
            this.m_chkCQFZ_ZWJH.AutoSize = true;
            this.m_chkCQFZ_ZWJH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_ZWJH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_ZWJH.Location = new System.Drawing.Point(465, 7);
            this.m_chkCQFZ_ZWJH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_ZWJH.Name = "m_chkCQFZ_ZWJH";
            this.m_chkCQFZ_ZWJH.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_ZWJH.TabIndex = 4;
            this.m_chkCQFZ_ZWJH.Text = "自我监护";
            this.m_chkCQFZ_ZWJH.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_MRWY
            // 
            this.m_chkCQFZ_MRWY.AutoSize = true;
            this.m_chkCQFZ_MRWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_MRWY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_MRWY.Location = new System.Drawing.Point(608, 7);
            this.m_chkCQFZ_MRWY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_MRWY.Name = "m_chkCQFZ_MRWY";
            this.m_chkCQFZ_MRWY.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_MRWY.TabIndex = 5;
            this.m_chkCQFZ_MRWY.Text = "母乳喂养";
            this.m_chkCQFZ_MRWY.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_FMZB
            // 
            this.m_chkCQFZ_FMZB.AutoSize = true;
            this.m_chkCQFZ_FMZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_FMZB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_FMZB.Location = new System.Drawing.Point(745, 7);
            this.m_chkCQFZ_FMZB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_FMZB.Name = "m_chkCQFZ_FMZB";
            this.m_chkCQFZ_FMZB.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_FMZB.TabIndex = 6;
            this.m_chkCQFZ_FMZB.Text = "分娩准备";
            this.m_chkCQFZ_FMZB.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(290, 436);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(96, 20);
            this.label63.TabIndex = 108;
            this.label63.Text = "随访对象签名:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(646, 435);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(74, 20);
            this.label75.TabIndex = 108;
            this.label75.Text = "*随访医生:";
            // 
            // m_cboCQFZ_ZZJG
            // 
            this.m_cboCQFZ_ZZJG.AccessibleDescription = "";
            this.m_cboCQFZ_ZZJG.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_ZZJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_ZZJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_ZZJG.Enabled = false;
            this.m_cboCQFZ_ZZJG.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZJG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_ZZJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.Location = new System.Drawing.Point(727, 392);
            this.m_cboCQFZ_ZZJG.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_ZZJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_ZZJG.MaxLength = 200;
            this.m_cboCQFZ_ZZJG.Name = "m_cboCQFZ_ZZJG";
            this.m_cboCQFZ_ZZJG.SelectedIndex = -1;
            this.m_cboCQFZ_ZZJG.SelectedItem = null;
            this.m_cboCQFZ_ZZJG.SelectionStart = 0;
            this.m_cboCQFZ_ZZJG.Size = new System.Drawing.Size(224, 26);
            this.m_cboCQFZ_ZZJG.TabIndex = 13;
            this.m_cboCQFZ_ZZJG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_ZZJG.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_ZZJG.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_ZZJG.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtCQFZ_SFDXQM
            // 
            this.m_txtCQFZ_SFDXQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.None;
            this.m_txtCQFZ_SFDXQM.Location = new System.Drawing.Point(392, 433);
            this.m_txtCQFZ_SFDXQM.m_blnFocuseShow = true;
            this.m_txtCQFZ_SFDXQM.m_blnIsReGetData = false;
            this.m_txtCQFZ_SFDXQM.m_blnPagination = false;
            this.m_txtCQFZ_SFDXQM.m_BlnSendTabSelectOK = true;
            this.m_txtCQFZ_SFDXQM.m_dtbDataSourse = null;
            this.m_txtCQFZ_SFDXQM.m_intDelayTime = 100;
            this.m_txtCQFZ_SFDXQM.m_intPageRows = 10;
            this.m_txtCQFZ_SFDXQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_txtCQFZ_SFDXQM.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_txtCQFZ_SFDXQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtCQFZ_SFDXQM.m_strSaveField = "empid_chr";
            this.m_txtCQFZ_SFDXQM.m_strShowField = "lastname_vchr";
            this.m_txtCQFZ_SFDXQM.m_strSQL = null;
            this.m_txtCQFZ_SFDXQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_SFDXQM.Name = "m_txtCQFZ_SFDXQM";
            this.m_txtCQFZ_SFDXQM.Size = new System.Drawing.Size(234, 26);
            this.m_txtCQFZ_SFDXQM.TabIndex = 15;
            // 
            // m_lsvCQSF_SFYS
            // 
            this.m_lsvCQSF_SFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.None;
            this.m_lsvCQSF_SFYS.Location = new System.Drawing.Point(727, 432);
            this.m_lsvCQSF_SFYS.m_blnFocuseShow = true;
            this.m_lsvCQSF_SFYS.m_blnIsReGetData = false;
            this.m_lsvCQSF_SFYS.m_blnPagination = false;
            this.m_lsvCQSF_SFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvCQSF_SFYS.m_dtbDataSourse = null;
            this.m_lsvCQSF_SFYS.m_intDelayTime = 100;
            this.m_lsvCQSF_SFYS.m_intPageRows = 10;
            this.m_lsvCQSF_SFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_lsvCQSF_SFYS.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_lsvCQSF_SFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_lsvCQSF_SFYS.m_strSaveField = "empid_chr";
            this.m_lsvCQSF_SFYS.m_strShowField = "lastname_vchr";
            this.m_lsvCQSF_SFYS.m_strSQL = null;
            this.m_lsvCQSF_SFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCQSF_SFYS.Name = "m_lsvCQSF_SFYS";
            this.m_lsvCQSF_SFYS.ReadOnly = true;
            this.m_lsvCQSF_SFYS.Size = new System.Drawing.Size(221, 26);
            this.m_lsvCQSF_SFYS.TabIndex = 16;
            this.m_lsvCQSF_SFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCQSF_SFYS_GetListDataSource);
            // 
            // m_cboCQFZ_ZZYY
            // 
            this.m_cboCQFZ_ZZYY.AccessibleDescription = "";
            this.m_cboCQFZ_ZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_ZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_ZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_ZZYY.Enabled = false;
            this.m_cboCQFZ_ZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_ZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.Location = new System.Drawing.Point(353, 392);
            this.m_cboCQFZ_ZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_ZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_ZZYY.MaxLength = 200;
            this.m_cboCQFZ_ZZYY.Name = "m_cboCQFZ_ZZYY";
            this.m_cboCQFZ_ZZYY.SelectedIndex = -1;
            this.m_cboCQFZ_ZZYY.SelectedItem = null;
            this.m_cboCQFZ_ZZYY.SelectionStart = 0;
            this.m_cboCQFZ_ZZYY.Size = new System.Drawing.Size(273, 26);
            this.m_cboCQFZ_ZZYY.TabIndex = 12;
            this.m_cboCQFZ_ZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_ZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_ZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_ZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label72.Location = new System.Drawing.Point(639, 394);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 20);
            this.label72.TabIndex = 22;
            this.label72.Text = "机构及科室:";
            // 
            // m_cboCQFZ_FLYC
            // 
            this.m_cboCQFZ_FLYC.AccessibleDescription = "";
            this.m_cboCQFZ_FLYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_FLYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_FLYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_FLYC.Enabled = false;
            this.m_cboCQFZ_FLYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_FLYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_FLYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_FLYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.Location = new System.Drawing.Point(318, 306);
            this.m_cboCQFZ_FLYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_FLYC.MaxLength = 2000;
            this.m_cboCQFZ_FLYC.Name = "m_cboCQFZ_FLYC";
            this.m_cboCQFZ_FLYC.SelectedIndex = -1;
            this.m_cboCQFZ_FLYC.SelectedItem = null;
            this.m_cboCQFZ_FLYC.SelectionStart = 0;
            this.m_cboCQFZ_FLYC.Size = new System.Drawing.Size(634, 26);
            this.m_cboCQFZ_FLYC.TabIndex = 9;
            this.m_cboCQFZ_FLYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_FLYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_FLYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_FLYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label73.Location = new System.Drawing.Point(303, 394);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(44, 20);
            this.label73.TabIndex = 22;
            this.label73.Text = "原 因:";
            this.label73.Click += new System.EventHandler(this.label73_Click);
            // 
            // m_dtpCQFZ_XCSFRQ
            // 
            this.m_dtpCQFZ_XCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCQFZ_XCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCQFZ_XCSFRQ.Location = new System.Drawing.Point(117, 433);
            this.m_dtpCQFZ_XCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Legal;
            this.m_dtpCQFZ_XCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCQFZ_XCSFRQ.Mask = "0000年90月90日";
            this.m_dtpCQFZ_XCSFRQ.Name = "m_dtpCQFZ_XCSFRQ";
            this.m_dtpCQFZ_XCSFRQ.Size = new System.Drawing.Size(146, 26);
            this.m_dtpCQFZ_XCSFRQ.TabIndex = 14;
            this.m_dtpCQFZ_XCSFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label76.Location = new System.Drawing.Point(11, 436);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(102, 20);
            this.label76.TabIndex = 105;
            this.label76.Text = "*下次随访日期:";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_rdbCQFZ_ZZW);
        }
    }
}
