using jalmeDor;
namespace jalmeDor.CommunityModule
{
    partial class frm_CheckUpRecordsHistory
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponentPart4()
        {
            this.m_chkZZ_NT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_NT.Location = new System.Drawing.Point(601, 38);
            this.m_chkZZ_NT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_NT.Name = "m_chkZZ_NT";
            this.m_chkZZ_NT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_NT.TabIndex = 17;
            this.m_chkZZ_NT.Text = "尿痛";
            this.m_chkZZ_NT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_MXKS
            // 
            this.m_chkZZ_MXKS.AccessibleDescription = "症状>>慢性咳嗽";
            this.m_chkZZ_MXKS.AutoSize = true;
            this.m_chkZZ_MXKS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_MXKS.Location = new System.Drawing.Point(542, 7);
            this.m_chkZZ_MXKS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_MXKS.Name = "m_chkZZ_MXKS";
            this.m_chkZZ_MXKS.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_MXKS.TabIndex = 6;
            this.m_chkZZ_MXKS.Text = "慢性咳嗽";
            this.m_chkZZ_MXKS.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_SLMH
            // 
            this.m_chkZZ_SLMH.AccessibleDescription = "症状>>视力模糊";
            this.m_chkZZ_SLMH.AutoSize = true;
            this.m_chkZZ_SLMH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_SLMH.Location = new System.Drawing.Point(302, 38);
            this.m_chkZZ_SLMH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_SLMH.Name = "m_chkZZ_SLMH";
            this.m_chkZZ_SLMH.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_SLMH.TabIndex = 14;
            this.m_chkZZ_SLMH.Text = "视力模糊";
            this.m_chkZZ_SLMH.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_TY
            // 
            this.m_chkZZ_TY.AccessibleDescription = "症状>>头晕";
            this.m_chkZZ_TY.AutoSize = true;
            this.m_chkZZ_TY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_TY.Location = new System.Drawing.Point(195, 7);
            this.m_chkZZ_TY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_TY.Name = "m_chkZZ_TY";
            this.m_chkZZ_TY.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_TY.TabIndex = 2;
            this.m_chkZZ_TY.Text = "头晕";
            this.m_chkZZ_TY.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_GJZT
            // 
            this.m_chkZZ_GJZT.AccessibleDescription = "症状>>关节肿痛";
            this.m_chkZZ_GJZT.AutoSize = true;
            this.m_chkZZ_GJZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_GJZT.Location = new System.Drawing.Point(193, 38);
            this.m_chkZZ_GJZT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_GJZT.Name = "m_chkZZ_GJZT";
            this.m_chkZZ_GJZT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_GJZT.TabIndex = 13;
            this.m_chkZZ_GJZT.Text = "关节肿痛";
            this.m_chkZZ_GJZT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_TT
            // 
            this.m_chkZZ_TT.AccessibleDescription = "症状>>头痛";
            this.m_chkZZ_TT.AutoSize = true;
            this.m_chkZZ_TT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_TT.Location = new System.Drawing.Point(111, 8);
            this.m_chkZZ_TT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_TT.Name = "m_chkZZ_TT";
            this.m_chkZZ_TT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_TT.TabIndex = 1;
            this.m_chkZZ_TT.Text = "头痛";
            this.m_chkZZ_TT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_FL
            // 
            this.m_chkZZ_FL.AccessibleDescription = "症状>>乏力";
            this.m_chkZZ_FL.AutoSize = true;
            this.m_chkZZ_FL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_FL.Location = new System.Drawing.Point(111, 38);
            this.m_chkZZ_FL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_FL.Name = "m_chkZZ_FL";
            this.m_chkZZ_FL.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_FL.TabIndex = 12;
            this.m_chkZZ_FL.Text = "乏力";
            this.m_chkZZ_FL.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_WZZ
            // 
            this.m_chkZZ_WZZ.AccessibleDescription = "症状>>无症状";
            this.m_chkZZ_WZZ.AutoSize = true;
            this.m_chkZZ_WZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_WZZ.Location = new System.Drawing.Point(7, 8);
            this.m_chkZZ_WZZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_WZZ.Name = "m_chkZZ_WZZ";
            this.m_chkZZ_WZZ.Size = new System.Drawing.Size(67, 24);
            this.m_chkZZ_WZZ.TabIndex = 0;
            this.m_chkZZ_WZZ.Text = "无症状";
            this.m_chkZZ_WZZ.UseVisualStyleBackColor = true;
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(1033, 606);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(43, 20);
            this.label216.TabIndex = 10;
            this.label216.Text = "天/周";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(364, 500);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(23, 20);
            this.label48.TabIndex = 10;
            this.label48.Text = "年";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(582, 607);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(23, 20);
            this.label43.TabIndex = 10;
            this.label43.Text = "岁";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(371, 607);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(23, 20);
            this.label41.TabIndex = 10;
            this.label41.Text = "岁";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(1035, 500);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(37, 20);
            this.label214.TabIndex = 10;
            this.label214.Text = "分钟";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(936, 463);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(37, 20);
            this.label47.TabIndex = 10;
            this.label47.Text = "分钟";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(1035, 567);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 20);
            this.label39.TabIndex = 10;
            this.label39.Text = "支";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(292, 331);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 20);
            this.label32.TabIndex = 10;
            this.label32.Text = "cm";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(292, 292);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(29, 20);
            this.label28.TabIndex = 10;
            this.label28.Text = "cm";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(571, 252);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(26, 20);
            this.label27.TabIndex = 10;
            this.label27.Text = "kg";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(292, 253);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 20);
            this.label25.TabIndex = 10;
            this.label25.Text = "cm";
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(984, 214);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(55, 20);
            this.label212.TabIndex = 10;
            this.label212.Text = "mmHg";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(638, 213);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(55, 20);
            this.label23.TabIndex = 10;
            this.label23.Text = "mmHg";
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(893, 214);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(15, 20);
            this.label211.TabIndex = 10;
            this.label211.Text = "/";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(547, 213);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(15, 20);
            this.label21.TabIndex = 10;
            this.label21.Text = "/";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(292, 215);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 20);
            this.label19.TabIndex = 10;
            this.label19.Text = "次/分钟";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(573, 175);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "次/分钟";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(292, 175);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "℃";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(115, 416);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(137, 20);
            this.label34.TabIndex = 10;
            this.label34.Text = "老 年 人 情 感 状 态*";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(115, 380);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(137, 20);
            this.label33.TabIndex = 10;
            this.label33.Text = "老 年 人 认 知 功 能*";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(389, 331);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(79, 20);
            this.label31.TabIndex = 10;
            this.label31.Text = "腰臀围比值";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(403, 292);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 20);
            this.label29.TabIndex = 10;
            this.label29.Text = "体质指数";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(115, 331);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 20);
            this.label30.TabIndex = 10;
            this.label30.Text = "臀       围";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(115, 293);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 20);
            this.label22.TabIndex = 10;
            this.label22.Text = "腰       围";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(403, 253);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 20);
            this.label26.TabIndex = 10;
            this.label26.Text = "体       重";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(115, 252);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 20);
            this.label24.TabIndex = 10;
            this.label24.Text = "身       高";
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(741, 214);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(75, 20);
            this.label210.TabIndex = 10;
            this.label210.Text = "血压(右侧)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(395, 213);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 20);
            this.label20.TabIndex = 10;
            this.label20.Text = "血压(左侧)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(115, 213);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "呼吸频率";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(405, 175);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 20);
            this.label16.TabIndex = 10;
            this.label16.Text = "脉       率";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(115, 175);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "体       温";
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(843, 500);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(93, 20);
            this.label213.TabIndex = 10;
            this.label213.Text = "静态行为时间";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(743, 463);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(93, 20);
            this.label46.TabIndex = 10;
            this.label46.Text = "每次锻炼时间";
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(640, 607);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(121, 20);
            this.label215.TabIndex = 10;
            this.label215.Text = "每周被动吸烟情况";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(829, 567);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(107, 20);
            this.label38.TabIndex = 10;
            this.label38.Text = "日吸烟量，平均";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(416, 607);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 20);
            this.label42.TabIndex = 10;
            this.label42.Text = "戒烟年龄";

            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(178, 607);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(93, 20);
            this.label40.TabIndex = 10;
            this.label40.Text = "开始吸烟年龄";

            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(104, 533);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.TabIndex = 10;
            this.label51.Text = "饮 食 习 惯:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(189, 463);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(77, 20);
            this.label45.TabIndex = 10;
            this.label45.Text = "锻 炼 频 率";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(420, 501);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(65, 20);
            this.label50.TabIndex = 10;
            this.label50.Text = "锻炼方式";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(173, 501);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(93, 20);
            this.label49.TabIndex = 10;
            this.label49.Text = "坚持锻炼时间";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(194, 567);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 20);
            this.label37.TabIndex = 10;
            this.label37.Text = "吸 烟 状 况";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(115, 463);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(68, 20);
            this.label44.TabIndex = 10;
            this.label44.Text = "体育锻炼:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(103, 567);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 20);
            this.label36.TabIndex = 10;
            this.label36.Text = "吸 烟 情 况:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label35.Location = new System.Drawing.Point(38, 464);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(69, 19);
            this.label35.TabIndex = 10;
            this.label35.Text = "生活方式:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(38, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 19);
            this.label13.TabIndex = 10;
            this.label13.Text = "一般状况:";
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label207.Location = new System.Drawing.Point(38, 30);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(69, 19);
            this.label207.TabIndex = 10;
            this.label207.Text = "体检日期:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(38, 74);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 19);
            this.label12.TabIndex = 10;
            this.label12.Text = "症       状:";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.m_pelZBDMBD_WCJ);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.panel70);
            this.tabPage3.Controls.Add(this.label209);
            this.tabPage3.Controls.Add(this.panel71);
            this.tabPage3.Controls.Add(this.label179);
            this.tabPage3.Controls.Add(this.m_cboBC_YC);
            this.tabPage3.Controls.Add(this.panel48);
            this.tabPage3.Controls.Add(this.m_cboGJTP_YC);
            this.tabPage3.Controls.Add(this.m_cboXZ_XQDMD);
            this.tabPage3.Controls.Add(this.m_cboFZJC_QT);
            this.tabPage3.Controls.Add(this.label174);
            this.tabPage3.Controls.Add(this.label178);
            this.tabPage3.Controls.Add(this.panel47);
            this.tabPage3.Controls.Add(this.label180);
            this.tabPage3.Controls.Add(this.label146);
            this.tabPage3.Controls.Add(this.panel50);
            this.tabPage3.Controls.Add(this.m_cboYD_YIC);
            this.tabPage3.Controls.Add(this.panel49);
            this.tabPage3.Controls.Add(this.label163);
            this.tabPage3.Controls.Add(this.panel46);
            this.tabPage3.Controls.Add(this.m_cboXZ_XQGMD);
            this.tabPage3.Controls.Add(this.m_cboXBXXP_YC);
            this.tabPage3.Controls.Add(this.m_cboSGN_XQJG);
            this.tabPage3.Controls.Add(this.label176);
            this.tabPage3.Controls.Add(this.m_cboXZ_ZDGC);
            this.tabPage3.Controls.Add(this.m_cboXDT_YC);
            this.tabPage3.Controls.Add(this.m_cboNCG_NTT);
            this.tabPage3.Controls.Add(this.label175);
            this.tabPage3.Controls.Add(this.m_cboTHXHDB);
            this.tabPage3.Controls.Add(this.m_cboSGN_XNSD);
            this.tabPage3.Controls.Add(this.m_cboXZ_GYSZ);
            this.tabPage3.Controls.Add(this.label222);
            this.tabPage3.Controls.Add(this.label162);
            this.tabPage3.Controls.Add(this.m_cboGGN_ZDHS);
            this.tabPage3.Controls.Add(this.panel45);
            this.tabPage3.Controls.Add(this.label137);
            this.tabPage3.Controls.Add(this.label167);
            this.tabPage3.Controls.Add(this.m_cboSGN_XJND);
            this.tabPage3.Controls.Add(this.label171);
            this.tabPage3.Controls.Add(this.m_cboNCG_NDB);
            this.tabPage3.Controls.Add(this.label164);
            this.tabPage3.Controls.Add(this.m_cboSGN_XNND);
            this.tabPage3.Controls.Add(this.label168);
            this.tabPage3.Controls.Add(this.label117);
            this.tabPage3.Controls.Add(this.label173);
            this.tabPage3.Controls.Add(this.m_cboGGN_JHDHS);
            this.tabPage3.Controls.Add(this.label172);
            this.tabPage3.Controls.Add(this.m_cboNWLBDB);
            this.tabPage3.Controls.Add(this.label170);
            this.tabPage3.Controls.Add(this.label153);
            this.tabPage3.Controls.Add(this.label165);
            this.tabPage3.Controls.Add(this.label120);
            this.tabPage3.Controls.Add(this.label166);
            this.tabPage3.Controls.Add(this.label154);
            this.tabPage3.Controls.Add(this.label169);
            this.tabPage3.Controls.Add(this.m_cboGGN_XQGBZAM);
            this.tabPage3.Controls.Add(this.label155);
            this.tabPage3.Controls.Add(this.label220);
            this.tabPage3.Controls.Add(this.label151);
            this.tabPage3.Controls.Add(this.m_cboNCG_NT);
            this.tabPage3.Controls.Add(this.label145);
            this.tabPage3.Controls.Add(this.label113);
            this.tabPage3.Controls.Add(this.label152);
            this.tabPage3.Controls.Add(this.m_cboGGN_XQGCZAM);
            this.tabPage3.Controls.Add(this.label161);
            this.tabPage3.Controls.Add(this.m_cboKFXT1);
            this.tabPage3.Controls.Add(this.label156);
            this.tabPage3.Controls.Add(this.m_cboNCG_NQX);
            this.tabPage3.Controls.Add(this.label159);
            this.tabPage3.Controls.Add(this.label118);
            this.tabPage3.Controls.Add(this.label157);
            this.tabPage3.Controls.Add(this.panel44);
            this.tabPage3.Controls.Add(this.label160);
            this.tabPage3.Controls.Add(this.label123);
            this.tabPage3.Controls.Add(this.label158);
            this.tabPage3.Controls.Add(this.m_cboGGN_BDB);
            this.tabPage3.Controls.Add(this.label114);
            this.tabPage3.Controls.Add(this.m_cboNCG_QT);
            this.tabPage3.Controls.Add(this.m_cboKFXT2);
            this.tabPage3.Controls.Add(this.label139);
            this.tabPage3.Controls.Add(this.label138);
            this.tabPage3.Controls.Add(this.label129);
            this.tabPage3.Controls.Add(this.label142);
            this.tabPage3.Controls.Add(this.panel42);
            this.tabPage3.Controls.Add(this.label141);
            this.tabPage3.Controls.Add(this.m_cboXCG_XHDB);
            this.tabPage3.Controls.Add(this.label143);
            this.tabPage3.Controls.Add(this.label115);
            this.tabPage3.Controls.Add(this.label132);
            this.tabPage3.Controls.Add(this.label128);
            this.tabPage3.Controls.Add(this.label133);
            this.tabPage3.Controls.Add(this.panel43);
            this.tabPage3.Controls.Add(this.label136);
            this.tabPage3.Controls.Add(this.m_cboXCG_BXB);
            this.tabPage3.Controls.Add(this.label147);
            this.tabPage3.Controls.Add(this.m_cboRX_QT);
            this.tabPage3.Controls.Add(this.label134);
            this.tabPage3.Controls.Add(this.label126);
            this.tabPage3.Controls.Add(this.label148);
            this.tabPage3.Controls.Add(this.label116);
            this.tabPage3.Controls.Add(this.label135);
            this.tabPage3.Controls.Add(this.m_cboXCG_XXB);
            this.tabPage3.Controls.Add(this.label149);
            this.tabPage3.Controls.Add(this.m_cboGT_YC);
            this.tabPage3.Controls.Add(this.label150);
            this.tabPage3.Controls.Add(this.label122);
            this.tabPage3.Controls.Add(this.label144);
            this.tabPage3.Controls.Add(this.label111);
            this.tabPage3.Controls.Add(this.m_cboXCG_QT);
            this.tabPage3.Controls.Add(this.panel39);
            this.tabPage3.Controls.Add(this.label124);
            this.tabPage3.Controls.Add(this.m_cboFJ_YC);
            this.tabPage3.Controls.Add(this.label131);
            this.tabPage3.Controls.Add(this.label112);
            this.tabPage3.Controls.Add(this.label125);
            this.tabPage3.Controls.Add(this.label119);
            this.tabPage3.Controls.Add(this.label121);
            this.tabPage3.Controls.Add(this.panel40);
            this.tabPage3.Controls.Add(this.m_cboCT_QT);
            this.tabPage3.Controls.Add(this.panel38);
            this.tabPage3.Controls.Add(this.panel41);
            this.tabPage3.Controls.Add(this.m_cboLBJ_QT);
            this.tabPage3.Controls.Add(this.m_cboWY_YC);
            this.tabPage3.Controls.Add(this.label108);
            this.tabPage3.Controls.Add(this.m_cboYD_YC);
            this.tabPage3.Controls.Add(this.label110);
            this.tabPage3.Controls.Add(this.m_cboGJ_YC);
            this.tabPage3.Controls.Add(this.m_cboLY_QT);
            this.tabPage3.Controls.Add(this.m_pelXZSZ);
            this.tabPage3.Controls.Add(this.m_cboGM_QT);
            this.tabPage3.Controls.Add(this.m_pelZBDMBD);
            this.tabPage3.Controls.Add(this.m_cboFB_PD);
            this.tabPage3.Controls.Add(this.panel37);
            this.tabPage3.Controls.Add(this.m_cboFB_BK);
            this.tabPage3.Controls.Add(this.m_cboGMZZ_QT);
            this.tabPage3.Controls.Add(this.m_cboFB_YDXZY);
            this.tabPage3.Controls.Add(this.m_cboFB_GD);
            this.tabPage3.Controls.Add(this.m_cboFB_YT);
            this.tabPage3.Controls.Add(this.m_cboZY);
            this.tabPage3.Controls.Add(this.m_cboHXY_YC);
            this.tabPage3.Controls.Add(this.m_cboXL);
            this.tabPage3.Controls.Add(this.m_cboPF_QT);
            this.tabPage3.Controls.Add(this.panel28);
            this.tabPage3.Controls.Add(this.panel27);
            this.tabPage3.Controls.Add(this.panel24);
            this.tabPage3.Controls.Add(this.panel29);
            this.tabPage3.Controls.Add(this.panel26);
            this.tabPage3.Controls.Add(this.panel33);
            this.tabPage3.Controls.Add(this.panel31);
            this.tabPage3.Controls.Add(this.panel34);
            this.tabPage3.Controls.Add(this.panel32);
            this.tabPage3.Controls.Add(this.panel30);
            this.tabPage3.Controls.Add(this.panel25);
            this.tabPage3.Controls.Add(this.panel23);
            this.tabPage3.Controls.Add(this.panel22);
            this.tabPage3.Controls.Add(this.label99);
            this.tabPage3.Controls.Add(this.label98);
            this.tabPage3.Controls.Add(this.label100);
            this.tabPage3.Controls.Add(this.label96);
            this.tabPage3.Controls.Add(this.label92);
            this.tabPage3.Controls.Add(this.label101);
            this.tabPage3.Controls.Add(this.label95);
            this.tabPage3.Controls.Add(this.label106);
            this.tabPage3.Controls.Add(this.label104);
            this.tabPage3.Controls.Add(this.label107);
            this.tabPage3.Controls.Add(this.label105);
            this.tabPage3.Controls.Add(this.label103);
            this.tabPage3.Controls.Add(this.label94);
            this.tabPage3.Controls.Add(this.label102);
            this.tabPage3.Controls.Add(this.label93);
            this.tabPage3.Controls.Add(this.label97);
            this.tabPage3.Controls.Add(this.label91);
            this.tabPage3.Controls.Add(this.label90);
            this.tabPage3.Controls.Add(this.label89);
            this.tabPage3.Location = new System.Drawing.Point(4, 38);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1256, 608);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "体检内容(二)";
            // 
            // m_pelZBDMBD_WCJ
            // 
            this.m_pelZBDMBD_WCJ.Controls.Add(this.m_rdbZBDMBD_CJ_YCN);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.label218);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.m_rdbZBDMBD_CJ_ZCN);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.label217);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.m_rdbZBDMBD_CJ_DC);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.m_rdbZBDMBD_WCJ_YC);
            this.m_pelZBDMBD_WCJ.Controls.Add(this.m_rdbZBDMBD_WCJ_ZC);
            this.m_pelZBDMBD_WCJ.Location = new System.Drawing.Point(858, 358);
            this.m_pelZBDMBD_WCJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_pelZBDMBD_WCJ.Name = "m_pelZBDMBD_WCJ";
            this.m_pelZBDMBD_WCJ.Size = new System.Drawing.Size(247, 67);
            this.m_pelZBDMBD_WCJ.TabIndex = 8;
            this.m_pelZBDMBD_WCJ.Visible = false;
            // 
            // m_rdbZBDMBD_CJ_YCN
            // 
            this.m_rdbZBDMBD_CJ_YCN.AutoSize = true;
            this.m_rdbZBDMBD_CJ_YCN.Location = new System.Drawing.Point(307, 47);
            this.m_rdbZBDMBD_CJ_YCN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZBDMBD_CJ_YCN.Name = "m_rdbZBDMBD_CJ_YCN";
            this.m_rdbZBDMBD_CJ_YCN.Size = new System.Drawing.Size(59, 16);
            this.m_rdbZBDMBD_CJ_YCN.TabIndex = 1;
            this.m_rdbZBDMBD_CJ_YCN.TabStop = true;
            this.m_rdbZBDMBD_CJ_YCN.Text = "右侧弱";
            this.m_rdbZBDMBD_CJ_YCN.UseVisualStyleBackColor = true;
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(7, 35);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(49, 20);
            this.label218.TabIndex = 2;
            this.label218.Text = "触   及";
            // 
            // m_rdbZBDMBD_CJ_ZCN
            // 
            this.m_rdbZBDMBD_CJ_ZCN.AutoSize = true;
            this.m_rdbZBDMBD_CJ_ZCN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZBDMBD_CJ_ZCN.Location = new System.Drawing.Point(165, 34);
            this.m_rdbZBDMBD_CJ_ZCN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZBDMBD_CJ_ZCN.Name = "m_rdbZBDMBD_CJ_ZCN";
            this.m_rdbZBDMBD_CJ_ZCN.Size = new System.Drawing.Size(58, 16);
            this.m_rdbZBDMBD_CJ_ZCN.TabIndex = 1;
            this.m_rdbZBDMBD_CJ_ZCN.TabStop = true;
            this.m_rdbZBDMBD_CJ_ZCN.Text = "左侧弱";
            this.m_rdbZBDMBD_CJ_ZCN.UseVisualStyleBackColor = true;
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(6, 8);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(55, 20);
            this.label217.TabIndex = 2;
            this.label217.Text = "未触及 ";
            // 
            // m_rdbZBDMBD_CJ_DC
            // 
            this.m_rdbZBDMBD_CJ_DC.AutoSize = true;
            this.m_rdbZBDMBD_CJ_DC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZBDMBD_CJ_DC.Location = new System.Drawing.Point(78, 34);
            this.m_rdbZBDMBD_CJ_DC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZBDMBD_CJ_DC.Name = "m_rdbZBDMBD_CJ_DC";
            this.m_rdbZBDMBD_CJ_DC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbZBDMBD_CJ_DC.TabIndex = 0;
            this.m_rdbZBDMBD_CJ_DC.TabStop = true;
            this.m_rdbZBDMBD_CJ_DC.Text = "对称";
            this.m_rdbZBDMBD_CJ_DC.UseVisualStyleBackColor = true;
            // 
            // m_rdbZBDMBD_WCJ_YC
            // 
            this.m_rdbZBDMBD_WCJ_YC.AutoSize = true;
            this.m_rdbZBDMBD_WCJ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZBDMBD_WCJ_YC.Location = new System.Drawing.Point(166, 7);
            this.m_rdbZBDMBD_WCJ_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZBDMBD_WCJ_YC.Name = "m_rdbZBDMBD_WCJ_YC";
            this.m_rdbZBDMBD_WCJ_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbZBDMBD_WCJ_YC.TabIndex = 1;
            this.m_rdbZBDMBD_WCJ_YC.TabStop = true;
            this.m_rdbZBDMBD_WCJ_YC.Text = "右侧";
            this.m_rdbZBDMBD_WCJ_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbZBDMBD_WCJ_ZC
            // 
            this.m_rdbZBDMBD_WCJ_ZC.AutoSize = true;
            this.m_rdbZBDMBD_WCJ_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZBDMBD_WCJ_ZC.Location = new System.Drawing.Point(79, 7);
            this.m_rdbZBDMBD_WCJ_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZBDMBD_WCJ_ZC.Name = "m_rdbZBDMBD_WCJ_ZC";
            this.m_rdbZBDMBD_WCJ_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbZBDMBD_WCJ_ZC.TabIndex = 0;
            this.m_rdbZBDMBD_WCJ_ZC.TabStop = true;
            this.m_rdbZBDMBD_WCJ_ZC.Text = "左侧";
            this.m_rdbZBDMBD_WCJ_ZC.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(694, 331);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 19);
            this.label5.TabIndex = 33;
            this.label5.Text = "查体是否配合：";
            this.label5.Visible = false;
            // 
            // panel70
            // 
            this.panel70.Controls.Add(this.m_rdbCT_N);
            this.panel70.Controls.Add(this.m_rdbCT_Y);
            this.panel70.Location = new System.Drawing.Point(804, 324);
            this.panel70.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel70.Name = "panel70";
            this.panel70.Size = new System.Drawing.Size(134, 34);
            this.panel70.TabIndex = 2;
            this.panel70.Visible = false;
            // 
            // m_rdbCT_N
            // 
            this.m_rdbCT_N.AutoSize = true;
            this.m_rdbCT_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCT_N.Location = new System.Drawing.Point(80, 5);
            this.m_rdbCT_N.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCT_N.Name = "m_rdbCT_N";
            this.m_rdbCT_N.Size = new System.Drawing.Size(34, 16);
            this.m_rdbCT_N.TabIndex = 1;
            this.m_rdbCT_N.Text = "否";
            this.m_rdbCT_N.UseVisualStyleBackColor = true;
            // 
            // m_rdbCT_Y
            // 
            this.m_rdbCT_Y.AutoSize = true;
            this.m_rdbCT_Y.Checked = true;
            this.m_rdbCT_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCT_Y.Location = new System.Drawing.Point(10, 5);
            this.m_rdbCT_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCT_Y.Name = "m_rdbCT_Y";
            this.m_rdbCT_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbCT_Y.TabIndex = 0;
            this.m_rdbCT_Y.TabStop = true;
            this.m_rdbCT_Y.Text = "是";
            this.m_rdbCT_Y.UseVisualStyleBackColor = true;
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label209.Location = new System.Drawing.Point(703, 714);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(142, 14);
            this.label209.TabIndex = 28;
            this.label209.Text = "辅助检查是否配合：";
            this.label209.Visible = false;
            // 
            // panel71
            // 
            this.panel71.Controls.Add(this.m_rdbFZJC_N);
            this.panel71.Controls.Add(this.m_rdbFZJC_Y);
            this.panel71.Location = new System.Drawing.Point(849, 704);
            this.panel71.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(134, 34);
            this.panel71.TabIndex = 17;
            this.panel71.Visible = false;
            // 
            // m_rdbFZJC_N
            // 
            this.m_rdbFZJC_N.AutoSize = true;
            this.m_rdbFZJC_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFZJC_N.Location = new System.Drawing.Point(71, 5);
            this.m_rdbFZJC_N.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbFZJC_N.Name = "m_rdbFZJC_N";
            this.m_rdbFZJC_N.Size = new System.Drawing.Size(34, 16);
            this.m_rdbFZJC_N.TabIndex = 1;
            this.m_rdbFZJC_N.TabStop = true;
            this.m_rdbFZJC_N.Text = "否";
            this.m_rdbFZJC_N.UseVisualStyleBackColor = true;
            // 
            // m_rdbFZJC_Y
            // 
            this.m_rdbFZJC_Y.AutoSize = true;
            this.m_rdbFZJC_Y.Checked = true;
            this.m_rdbFZJC_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFZJC_Y.Location = new System.Drawing.Point(9, 5);
            this.m_rdbFZJC_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbFZJC_Y.Name = "m_rdbFZJC_Y";
            this.m_rdbFZJC_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbFZJC_Y.TabIndex = 0;
            this.m_rdbFZJC_Y.TabStop = true;
            this.m_rdbFZJC_Y.Text = "是";
            this.m_rdbFZJC_Y.UseVisualStyleBackColor = true;
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(112, 1257);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(77, 20);
            this.label179.TabIndex = 45;
            this.label179.Text = "B     超   * :";
            // 
            // m_cboBC_YC
            // 
            this.m_cboBC_YC.AccessibleDescription = "";
            this.m_cboBC_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboBC_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboBC_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBC_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBC_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBC_YC.Enabled = false;
            this.m_cboBC_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBC_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBC_YC.ListBackColor = System.Drawing.Color.White;
            this.m_cboBC_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBC_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBC_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBC_YC.Location = new System.Drawing.Point(392, 1254);
            this.m_cboBC_YC.m_BlnEnableItemEventMenu = true;
            this.m_cboBC_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboBC_YC.MaxLength = 200;
            this.m_cboBC_YC.Name = "m_cboBC_YC";
            this.m_cboBC_YC.SelectedIndex = -1;
            this.m_cboBC_YC.SelectedItem = null;
            this.m_cboBC_YC.SelectionStart = 0;
            this.m_cboBC_YC.Size = new System.Drawing.Size(730, 26);
            this.m_cboBC_YC.TabIndex = 1;
            this.m_cboBC_YC.TextBackColor = System.Drawing.Color.White;
            this.m_cboBC_YC.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.m_rdbXDT_YC);
            this.panel48.Controls.Add(this.m_rdbXDT_ZC);
            this.panel48.Location = new System.Drawing.Point(204, 1181);
            this.panel48.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(183, 34);
            this.panel48.TabIndex = 24;
            // 
            // m_rdbXDT_YC
            // 
            this.m_rdbXDT_YC.AutoSize = true;
            this.m_rdbXDT_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXDT_YC.Location = new System.Drawing.Point(98, 5);
            this.m_rdbXDT_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXDT_YC.Name = "m_rdbXDT_YC";
            this.m_rdbXDT_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbXDT_YC.TabIndex = 1;
            this.m_rdbXDT_YC.TabStop = true;
            this.m_rdbXDT_YC.Text = "异常";
            this.m_rdbXDT_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbXDT_ZC
            // 
            this.m_rdbXDT_ZC.AutoSize = true;
            this.m_rdbXDT_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXDT_ZC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbXDT_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXDT_ZC.Name = "m_rdbXDT_ZC";
            this.m_rdbXDT_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbXDT_ZC.TabIndex = 0;
            this.m_rdbXDT_ZC.TabStop = true;
            this.m_rdbXDT_ZC.Text = "正常";
            this.m_rdbXDT_ZC.UseVisualStyleBackColor = true;
            // 
            // m_cboGJTP_YC
            // 
            this.m_cboGJTP_YC.AccessibleDescription = "";
            this.m_cboGJTP_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGJTP_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGJTP_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGJTP_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGJTP_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGJTP_YC.Enabled = false;
            this.m_cboGJTP_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGJTP_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGJTP_YC.ListBackColor = System.Drawing.Color.White;
            this.m_cboGJTP_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGJTP_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGJTP_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGJTP_YC.Location = new System.Drawing.Point(392, 1288);
            this.m_cboGJTP_YC.m_BlnEnableItemEventMenu = true;
            this.m_cboGJTP_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboGJTP_YC.MaxLength = 200;
            this.m_cboGJTP_YC.Name = "m_cboGJTP_YC";
            this.m_cboGJTP_YC.SelectedIndex = -1;
            this.m_cboGJTP_YC.SelectedItem = null;
            this.m_cboGJTP_YC.SelectionStart = 0;
            this.m_cboGJTP_YC.Size = new System.Drawing.Size(730, 26);
            this.m_cboGJTP_YC.TabIndex = 3;
            this.m_cboGJTP_YC.TextBackColor = System.Drawing.Color.White;
            this.m_cboGJTP_YC.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboXZ_XQDMD
            // 
            this.m_cboXZ_XQDMD.AccessibleDescription = "";
            this.m_cboXZ_XQDMD.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXZ_XQDMD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXZ_XQDMD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXZ_XQDMD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXZ_XQDMD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXZ_XQDMD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXZ_XQDMD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXZ_XQDMD.ListBackColor = System.Drawing.Color.White;
            this.m_cboXZ_XQDMD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXZ_XQDMD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXZ_XQDMD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXZ_XQDMD.Location = new System.Drawing.Point(379, 1080);
            this.m_cboXZ_XQDMD.m_BlnEnableItemEventMenu = true;
            this.m_cboXZ_XQDMD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboXZ_XQDMD.MaxLength = 20;
            this.m_cboXZ_XQDMD.Name = "m_cboXZ_XQDMD";
            this.m_cboXZ_XQDMD.SelectedIndex = -1;
            this.m_cboXZ_XQDMD.SelectedItem = null;
            this.m_cboXZ_XQDMD.SelectionStart = 0;
            this.m_cboXZ_XQDMD.Size = new System.Drawing.Size(137, 26);
            this.m_cboXZ_XQDMD.TabIndex = 18;
            this.m_cboXZ_XQDMD.TextBackColor = System.Drawing.Color.White;
            this.m_cboXZ_XQDMD.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboFZJC_QT
            // 
            this.m_cboFZJC_QT.AccessibleDescription = "";
            this.m_cboFZJC_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboFZJC_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboFZJC_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFZJC_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFZJC_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFZJC_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFZJC_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFZJC_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboFZJC_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFZJC_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFZJC_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFZJC_QT.Location = new System.Drawing.Point(209, 1321);
            this.m_cboFZJC_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboFZJC_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboFZJC_QT.MaxLength = 200;
            this.m_cboFZJC_QT.Name = "m_cboFZJC_QT";
            this.m_cboFZJC_QT.SelectedIndex = -1;
            this.m_cboFZJC_QT.SelectedItem = null;
            this.m_cboFZJC_QT.SelectionStart = 0;
            this.m_cboFZJC_QT.Size = new System.Drawing.Size(914, 26);
            this.m_cboFZJC_QT.TabIndex = 4;
            this.m_cboFZJC_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboFZJC_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(114, 1156);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(78, 20);
            this.label174.TabIndex = 41;
            this.label174.Text = "眼     底  * :";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(98, 1292);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(90, 20);
            this.label178.TabIndex = 46;
            this.label178.Text = "宫颈涂片   * :";
            // 
            // panel47
            // 
            this.panel47.Controls.Add(this.m_rdbXBXXP_YC);
            this.panel47.Controls.Add(this.m_rdbXBXXP_ZC);
            this.panel47.Location = new System.Drawing.Point(204, 1215);
            this.panel47.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(183, 34);
            this.panel47.TabIndex = 26;
            // 
            // m_rdbXBXXP_YC
            // 
            this.m_rdbXBXXP_YC.AutoSize = true;
            this.m_rdbXBXXP_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXBXXP_YC.Location = new System.Drawing.Point(98, 5);
            this.m_rdbXBXXP_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXBXXP_YC.Name = "m_rdbXBXXP_YC";
            this.m_rdbXBXXP_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbXBXXP_YC.TabIndex = 1;
            this.m_rdbXBXXP_YC.TabStop = true;
            this.m_rdbXBXXP_YC.Text = "异常";
            this.m_rdbXBXXP_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbXBXXP_ZC
            // 
            this.m_rdbXBXXP_ZC.AutoSize = true;
            this.m_rdbXBXXP_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXBXXP_ZC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbXBXXP_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXBXXP_ZC.Name = "m_rdbXBXXP_ZC";
            this.m_rdbXBXXP_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbXBXXP_ZC.TabIndex = 0;
            this.m_rdbXBXXP_ZC.TabStop = true;
            this.m_rdbXBXXP_ZC.Text = "正常";
            this.m_rdbXBXXP_ZC.UseVisualStyleBackColor = true;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(109, 1325);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(78, 20);
            this.label180.TabIndex = 46;
            this.label180.Text = "其      他 * :";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(209, 946);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(65, 20);
            this.label146.TabIndex = 36;
            this.label146.Text = "总胆红素";
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.m_rdbBC_YC);
            this.panel50.Controls.Add(this.m_rdbBC_ZC);
            this.panel50.Location = new System.Drawing.Point(204, 1249);
            this.panel50.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(183, 34);
            this.panel50.TabIndex = 0;
            // 
            // m_rdbBC_YC
            // 
            this.m_rdbBC_YC.AutoSize = true;
            this.m_rdbBC_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBC_YC.Location = new System.Drawing.Point(98, 5);
            this.m_rdbBC_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbBC_YC.Name = "m_rdbBC_YC";
            this.m_rdbBC_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbBC_YC.TabIndex = 1;
            this.m_rdbBC_YC.TabStop = true;
            this.m_rdbBC_YC.Text = "异常";
            this.m_rdbBC_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbBC_ZC
            // 
            this.m_rdbBC_ZC.AutoSize = true;
            this.m_rdbBC_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBC_ZC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbBC_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbBC_ZC.Name = "m_rdbBC_ZC";
            this.m_rdbBC_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbBC_ZC.TabIndex = 0;
            this.m_rdbBC_ZC.TabStop = true;
            this.m_rdbBC_ZC.Text = "正常";
            this.m_rdbBC_ZC.UseVisualStyleBackColor = true;
            // 
            // m_cboYD_YIC
            // 
            this.m_cboYD_YIC.AccessibleDescription = "";
            this.m_cboYD_YIC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboYD_YIC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboYD_YIC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYD_YIC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYD_YIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYD_YIC.Enabled = false;
            this.m_cboYD_YIC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYD_YIC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYD_YIC.ListBackColor = System.Drawing.Color.White;
            this.m_cboYD_YIC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYD_YIC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYD_YIC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYD_YIC.Location = new System.Drawing.Point(392, 1151);
            this.m_cboYD_YIC.m_BlnEnableItemEventMenu = true;
            this.m_cboYD_YIC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboYD_YIC.MaxLength = 200;
            this.m_cboYD_YIC.Name = "m_cboYD_YIC";
            this.m_cboYD_YIC.SelectedIndex = -1;
            this.m_cboYD_YIC.SelectedItem = null;
            this.m_cboYD_YIC.SelectionStart = 0;
            this.m_cboYD_YIC.Size = new System.Drawing.Size(730, 26);
            this.m_cboYD_YIC.TabIndex = 23;
            this.m_cboYD_YIC.TextBackColor = System.Drawing.Color.White;
            this.m_cboYD_YIC.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.m_rdbGJTP_YC);
            this.panel49.Controls.Add(this.m_rdbGJTP_ZC);
            this.panel49.Location = new System.Drawing.Point(204, 1283);
            this.panel49.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(183, 34);
            this.panel49.TabIndex = 2;
            // 
            // m_rdbGJTP_YC
            // 
            this.m_rdbGJTP_YC.AutoSize = true;
            this.m_rdbGJTP_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGJTP_YC.Location = new System.Drawing.Point(98, 4);
            this.m_rdbGJTP_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGJTP_YC.Name = "m_rdbGJTP_YC";
            this.m_rdbGJTP_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGJTP_YC.TabIndex = 1;
            this.m_rdbGJTP_YC.TabStop = true;
            this.m_rdbGJTP_YC.Text = "异常";
            this.m_rdbGJTP_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbGJTP_ZC
            // 
            this.m_rdbGJTP_ZC.AutoSize = true;
            this.m_rdbGJTP_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGJTP_ZC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbGJTP_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGJTP_ZC.Name = "m_rdbGJTP_ZC";
            this.m_rdbGJTP_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGJTP_ZC.TabIndex = 0;
            this.m_rdbGJTP_ZC.TabStop = true;
            this.m_rdbGJTP_ZC.Text = "正常";
            this.m_rdbGJTP_ZC.UseVisualStyleBackColor = true;
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(116, 1045);
        }

        #endregion
    }
}
