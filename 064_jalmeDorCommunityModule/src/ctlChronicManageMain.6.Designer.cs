namespace jalmeDor.CommunityModule
{
    partial class ctlChronicManageMain
    {
        private void InitializeComponentPart10()
        {
            this.radioButton18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(68, 24);
            this.radioButton18.TabIndex = 2;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "不接受";
            this.radioButton18.UseVisualStyleBackColor = true;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton19.Location = new System.Drawing.Point(99, 6);
            this.radioButton19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(82, 24);
            this.radioButton19.TabIndex = 1;
            this.radioButton19.TabStop = true;
            this.radioButton19.Text = "勉强接受";
            this.radioButton19.UseVisualStyleBackColor = true;
            // 
            // radioButton20
            // 
            this.radioButton20.AutoSize = true;
            this.radioButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton20.Location = new System.Drawing.Point(5, 6);
            this.radioButton20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(82, 24);
            this.radioButton20.TabIndex = 0;
            this.radioButton20.TabStop = true;
            this.radioButton20.Text = "完全接受";
            this.radioButton20.UseVisualStyleBackColor = true;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(62, 116);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(68, 20);
            this.label145.TabIndex = 4;
            this.label145.Text = "转诊目的:";
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.checkBox65);
            this.panel49.Controls.Add(this.checkBox66);
            this.panel49.Controls.Add(this.checkBox67);
            this.panel49.Location = new System.Drawing.Point(8, 1);
            this.panel49.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(448, 37);
            this.panel49.TabIndex = 1;
            // 
            // checkBox65
            // 
            this.checkBox65.AutoSize = true;
            this.checkBox65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox65.Location = new System.Drawing.Point(221, 6);
            this.checkBox65.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox65.Name = "checkBox65";
            this.checkBox65.Size = new System.Drawing.Size(131, 24);
            this.checkBox65.TabIndex = 2;
            this.checkBox65.Text = "3膳食和体力活动";
            this.checkBox65.UseVisualStyleBackColor = true;
            // 
            // checkBox66
            // 
            this.checkBox66.AutoSize = true;
            this.checkBox66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox66.Location = new System.Drawing.Point(114, 6);
            this.checkBox66.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox66.Name = "checkBox66";
            this.checkBox66.Size = new System.Drawing.Size(89, 24);
            this.checkBox66.TabIndex = 1;
            this.checkBox66.Text = "2药物治疗";
            this.checkBox66.UseVisualStyleBackColor = true;
            // 
            // checkBox67
            // 
            this.checkBox67.AutoSize = true;
            this.checkBox67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox67.Location = new System.Drawing.Point(8, 6);
            this.checkBox67.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox67.Name = "checkBox67";
            this.checkBox67.Size = new System.Drawing.Size(89, 24);
            this.checkBox67.TabIndex = 0;
            this.checkBox67.Text = "1手术治疗";
            this.checkBox67.UseVisualStyleBackColor = true;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(8, 151);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(96, 20);
            this.label144.TabIndex = 6;
            this.label144.Text = "接受管理程度:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(314, 81);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(68, 20);
            this.label146.TabIndex = 2;
            this.label146.Text = "转诊原因:";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(12, 44);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(104, 20);
            this.label152.TabIndex = 2;
            this.label152.Text = "4建议检查项目:";
            // 
            // panel52
            // 
            this.panel52.Controls.Add(this.radioButton21);
            this.panel52.Controls.Add(this.radioButton22);
            this.panel52.Location = new System.Drawing.Point(160, 73);
            this.panel52.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(127, 36);
            this.panel52.TabIndex = 4;
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton21.Location = new System.Drawing.Point(58, 6);
            this.radioButton21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(40, 24);
            this.radioButton21.TabIndex = 1;
            this.radioButton21.TabStop = true;
            this.radioButton21.Text = "否";
            this.radioButton21.UseVisualStyleBackColor = true;
            // 
            // radioButton22
            // 
            this.radioButton22.AutoSize = true;
            this.radioButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton22.Location = new System.Drawing.Point(5, 6);
            this.radioButton22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(40, 24);
            this.radioButton22.TabIndex = 0;
            this.radioButton22.TabStop = true;
            this.radioButton22.Text = "是";
            this.radioButton22.UseVisualStyleBackColor = true;
            this.radioButton22.CheckedChanged += new System.EventHandler(this.radioButton22_CheckedChanged);
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.checkBox63);
            this.panel48.Controls.Add(this.checkBox64);
            this.panel48.Location = new System.Drawing.Point(123, 37);
            this.panel48.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(165, 37);
            this.panel48.TabIndex = 3;
            // 
            // checkBox63
            // 
            this.checkBox63.AutoSize = true;
            this.checkBox63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox63.Location = new System.Drawing.Point(71, 7);
            this.checkBox63.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox63.Name = "checkBox63";
            this.checkBox63.Size = new System.Drawing.Size(74, 24);
            this.checkBox63.TabIndex = 1;
            this.checkBox63.Text = "CA-199";
            this.checkBox63.UseVisualStyleBackColor = true;
            // 
            // checkBox64
            // 
            this.checkBox64.AutoSize = true;
            this.checkBox64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox64.Location = new System.Drawing.Point(3, 6);
            this.checkBox64.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox64.Name = "checkBox64";
            this.checkBox64.Size = new System.Drawing.Size(52, 24);
            this.checkBox64.TabIndex = 0;
            this.checkBox64.Text = "CEA";
            this.checkBox64.UseVisualStyleBackColor = true;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(61, 80);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(96, 20);
            this.label147.TabIndex = 0;
            this.label147.Text = "是否需要转诊:";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(11, 80);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(48, 20);
            this.label148.TabIndex = 4;
            this.label148.Text = "5转诊:";
            // 
            // panel46
            // 
            this.panel46.Controls.Add(this.checkBox31);
            this.panel46.Controls.Add(this.checkBox53);
            this.panel46.Controls.Add(this.checkBox56);
            this.panel46.Controls.Add(this.checkBox57);
            this.panel46.Controls.Add(this.checkBox58);
            this.panel46.Controls.Add(this.checkBox59);
            this.panel46.Location = new System.Drawing.Point(89, 99);
            this.panel46.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(876, 41);
            this.panel46.TabIndex = 250;
            this.panel46.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // checkBox31
            // 
            this.checkBox31.AutoSize = true;
            this.checkBox31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox31.Location = new System.Drawing.Point(686, 7);
            this.checkBox31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(109, 24);
            this.checkBox31.TabIndex = 8;
            this.checkBox31.Text = "以上情况全无";
            this.checkBox31.UseVisualStyleBackColor = true;
            this.checkBox31.CheckedChanged += new System.EventHandler(this.checkBox31_CheckedChanged);
            // 
            // checkBox53
            // 
            this.checkBox53.AutoSize = true;
            this.checkBox53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox53.Location = new System.Drawing.Point(547, 7);
            this.checkBox53.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.Size = new System.Drawing.Size(81, 24);
            this.checkBox53.TabIndex = 7;
            this.checkBox53.Text = "其他措施";
            this.checkBox53.UseVisualStyleBackColor = true;
            // 
            // checkBox56
            // 
            this.checkBox56.AutoSize = true;
            this.checkBox56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox56.Location = new System.Drawing.Point(409, 7);
            this.checkBox56.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.Size = new System.Drawing.Size(81, 24);
            this.checkBox56.TabIndex = 3;
            this.checkBox56.Text = "加强营养";
            this.checkBox56.UseVisualStyleBackColor = true;
            // 
            // checkBox57
            // 
            this.checkBox57.AutoSize = true;
            this.checkBox57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox57.Location = new System.Drawing.Point(287, 7);
            this.checkBox57.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox57.Name = "checkBox57";
            this.checkBox57.Size = new System.Drawing.Size(67, 24);
            this.checkBox57.TabIndex = 2;
            this.checkBox57.Text = "戒烟酒";
            this.checkBox57.UseVisualStyleBackColor = true;
            // 
            // checkBox58
            // 
            this.checkBox58.AutoSize = true;
            this.checkBox58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox58.Location = new System.Drawing.Point(149, 7);
            this.checkBox58.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox58.Name = "checkBox58";
            this.checkBox58.Size = new System.Drawing.Size(81, 24);
            this.checkBox58.TabIndex = 1;
            this.checkBox58.Text = "适当锻炼";
            this.checkBox58.UseVisualStyleBackColor = true;
            // 
            // checkBox59
            // 
            this.checkBox59.AutoSize = true;
            this.checkBox59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox59.Location = new System.Drawing.Point(10, 7);
            this.checkBox59.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox59.Name = "checkBox59";
            this.checkBox59.Size = new System.Drawing.Size(81, 24);
            this.checkBox59.TabIndex = 0;
            this.checkBox59.Text = "乐观情绪";
            this.checkBox59.UseVisualStyleBackColor = true;
            // 
            // label273
            // 
            this.label273.AutoSize = true;
            this.label273.Location = new System.Drawing.Point(15, 155);
            this.label273.Name = "label273";
            this.label273.Size = new System.Drawing.Size(68, 40);
            this.label273.TabIndex = 1;
            this.label273.Text = "本次随访\r\n医师建议:";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(15, 99);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(68, 40);
            this.label143.TabIndex = 1;
            this.label143.Text = "非  药  物\r\n治疗措施:";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(15, 13);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(68, 20);
            this.label141.TabIndex = 3;
            this.label141.Text = "服药情况:";
            // 
            // panel100
            // 
            this.panel100.Controls.Add(this.panel44);
            this.panel100.Controls.Add(this.label142);
            this.panel100.Controls.Add(this.panel45);
            this.panel100.Location = new System.Drawing.Point(89, 9);
            this.panel100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel100.Name = "panel100";
            this.panel100.Size = new System.Drawing.Size(876, 78);
            this.panel100.TabIndex = 200;
            this.panel100.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.textBox6);
            this.panel44.Controls.Add(this.checkBox17);
            this.panel44.Controls.Add(this.checkBox18);
            this.panel44.Controls.Add(this.checkBox19);
            this.panel44.Controls.Add(this.checkBox20);
            this.panel44.Controls.Add(this.checkBox21);
            this.panel44.Controls.Add(this.checkBox22);
            this.panel44.Enabled = false;
            this.panel44.Location = new System.Drawing.Point(122, 39);
            this.panel44.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(741, 34);
            this.panel44.TabIndex = 2;
            this.textBox6.AccessibleDescription = "";
            this.textBox6.BorderColor = System.Drawing.Color.Silver;
            this.textBox6.DropButtonBackColor = System.Drawing.Color.White;
            this.textBox6.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.textBox6.DropButtonForeColor = System.Drawing.Color.Black;
            this.textBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.textBox6.Enabled = false;
            this.textBox6.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox6.ListBackColor = System.Drawing.Color.White;
            this.textBox6.ListForeColor = System.Drawing.Color.Black;
            this.textBox6.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.textBox6.ListSelectedForeColor = System.Drawing.Color.White;
            this.textBox6.Location = new System.Drawing.Point(564, 4);
            this.textBox6.m_BlnEnableItemEventMenu = true;
            this.textBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox6.MaxLength = 32767;
            this.textBox6.Name = "textBox6";
            this.textBox6.SelectedIndex = -1;
            this.textBox6.SelectedItem = null;
            this.textBox6.SelectionStart = 0;
            this.textBox6.Size = new System.Drawing.Size(171, 26);
            this.textBox6.TabIndex = 115;
            this.textBox6.TextBackColor = System.Drawing.Color.White;
            this.textBox6.TextForeColor = System.Drawing.Color.Black;
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox17.Location = new System.Drawing.Point(504, 5);
            this.checkBox17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(53, 24);
            this.checkBox17.TabIndex = 5;
            this.checkBox17.Text = "其他";
            this.checkBox17.UseVisualStyleBackColor = true;
            this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox17_CheckedChanged);
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox18.Location = new System.Drawing.Point(362, 5);
            this.checkBox18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(123, 24);
            this.checkBox18.TabIndex = 4;
            this.checkBox18.Text = "不需要药物治疗";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox19.Location = new System.Drawing.Point(253, 5);
            this.checkBox19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(95, 24);
            this.checkBox19.TabIndex = 3;
            this.checkBox19.Text = "配药不方便";
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox20.Location = new System.Drawing.Point(159, 5);
            this.checkBox20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(81, 24);
            this.checkBox20.TabIndex = 2;
            this.checkBox20.Text = "不良反应";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox21.Location = new System.Drawing.Point(97, 5);
            this.checkBox21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(53, 24);
            this.checkBox21.TabIndex = 1;
            this.checkBox21.Text = "忘记";
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox22.Location = new System.Drawing.Point(3, 5);
            this.checkBox22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(81, 24);
            this.checkBox22.TabIndex = 0;
            this.checkBox22.Text = "经济原因";
            this.checkBox22.UseVisualStyleBackColor = true;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(7, 45);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(110, 20);
            this.label142.TabIndex = 1;
            this.label142.Text = "不规则服药原因:";
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.radioButton15);
            this.panel45.Controls.Add(this.radioButton16);
            this.panel45.Controls.Add(this.radioButton17);
            this.panel45.Location = new System.Drawing.Point(7, 3);
            this.panel45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(353, 34);
            this.panel45.TabIndex = 0;
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton15.Location = new System.Drawing.Point(210, 4);
            this.radioButton15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(68, 24);
            this.radioButton15.TabIndex = 5;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "不服药";
            this.radioButton15.UseVisualStyleBackColor = true;
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton16.Location = new System.Drawing.Point(99, 4);
            this.radioButton16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(96, 24);
            this.radioButton16.TabIndex = 4;
            this.radioButton16.TabStop = true;
            this.radioButton16.Text = "不规则服药";
            this.radioButton16.UseVisualStyleBackColor = true;
            this.radioButton16.CheckedChanged += new System.EventHandler(this.radioButton16_CheckedChanged);
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton17.Location = new System.Drawing.Point(5, 4);
            this.radioButton17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(82, 24);
            this.radioButton17.TabIndex = 3;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "规则服药";
            this.radioButton17.UseVisualStyleBackColor = true;
            // 
            // m_txtListEntryPersonZLSF
            // 
            this.m_txtListEntryPersonZLSF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonZLSF.findDataMode = ((jalmeDor.Ehr.Control.txtListView.findMode)((jalmeDor.Ehr.Control.txtListView.findMode.keyStart | jalmeDor.Ehr.Control.txtListView.findMode.keyContain)));
            this.m_txtListEntryPersonZLSF.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonZLSF.Location = new System.Drawing.Point(752, 355);
            this.m_txtListEntryPersonZLSF.m_blnFocuseShow = true;
            this.m_txtListEntryPersonZLSF.m_blnIsReGetData = false;
            this.m_txtListEntryPersonZLSF.m_blnPagination = true;
            this.m_txtListEntryPersonZLSF.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonZLSF.m_dtbDataSourse = null;
            this.m_txtListEntryPersonZLSF.m_intDelayTime = 100;
            this.m_txtListEntryPersonZLSF.m_intPageRows = 10;
            this.m_txtListEntryPersonZLSF.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.downRight;
            this.m_txtListEntryPersonZLSF.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListEntryPersonZLSF.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPersonZLSF.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonZLSF.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonZLSF.m_strSQL = null;
            this.m_txtListEntryPersonZLSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonZLSF.Name = "m_txtListEntryPersonZLSF";
            this.m_txtListEntryPersonZLSF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListEntryPersonZLSF.Size = new System.Drawing.Size(155, 23);
            this.m_txtListEntryPersonZLSF.TabIndex = 330;
            this.m_txtListEntryPersonZLSF.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            // 
            // m_lbEntryPersonZLSF
            // 
            this.m_lbEntryPersonZLSF.AutoSize = true;
            this.m_lbEntryPersonZLSF.Location = new System.Drawing.Point(683, 356);
            this.m_lbEntryPersonZLSF.Name = "m_lbEntryPersonZLSF";
            this.m_lbEntryPersonZLSF.Size = new System.Drawing.Size(60, 20);
            this.m_lbEntryPersonZLSF.TabIndex = 198;
            this.m_lbEntryPersonZLSF.Text = "*录入人:";
            // 
            // m_txtZLRecord
            // 
            this.m_txtZLRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtZLRecord.findDataMode = ((jalmeDor.Ehr.Control.txtListView.findMode)((jalmeDor.Ehr.Control.txtListView.findMode.keyStart | jalmeDor.Ehr.Control.txtListView.findMode.keyContain)));
            this.m_txtZLRecord.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtZLRecord.Location = new System.Drawing.Point(478, 355);
            this.m_txtZLRecord.m_blnFocuseShow = true;
            this.m_txtZLRecord.m_blnIsReGetData = false;
            this.m_txtZLRecord.m_blnPagination = true;
            this.m_txtZLRecord.m_BlnSendTabSelectOK = true;
            this.m_txtZLRecord.m_dtbDataSourse = null;
            this.m_txtZLRecord.m_intDelayTime = 100;
            this.m_txtZLRecord.m_intPageRows = 10;
            this.m_txtZLRecord.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.downRight;
            this.m_txtZLRecord.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtZLRecord.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtZLRecord.m_strSaveField = "empid_chr";
            this.m_txtZLRecord.m_strShowField = "lastname_vchr";
            this.m_txtZLRecord.m_strSQL = null;
            this.m_txtZLRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLRecord.Name = "m_txtZLRecord";
            this.m_txtZLRecord.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtZLRecord.Size = new System.Drawing.Size(155, 23);
            this.m_txtZLRecord.TabIndex = 320;
            this.m_txtZLRecord.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(367, 355);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(102, 20);
            this.label139.TabIndex = 196;
            this.label139.Text = "*随访医生签名:";
            // 
            // m_dtpZLNextDate
            // 
            this.m_dtpZLNextDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpZLNextDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpZLNextDate.Location = new System.Drawing.Point(171, 353);
            this.m_dtpZLNextDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Default;
            this.m_dtpZLNextDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpZLNextDate.Mask = "0000年90月90日";
            this.m_dtpZLNextDate.Name = "m_dtpZLNextDate";
            this.m_dtpZLNextDate.Size = new System.Drawing.Size(148, 26);
            this.m_dtpZLNextDate.TabIndex = 310;
            this.m_dtpZLNextDate.ValidatingType = typeof(System.DateTime);
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(60, 356);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(102, 20);
            this.label140.TabIndex = 194;
            this.label140.Text = "*下次随访日期:";
            // 
            // m_tbpNCZVisitRecord
            // 
            this.m_tbpNCZVisitRecord.AutoScroll = true;
            this.m_tbpNCZVisitRecord.BackColor = System.Drawing.Color.White;
            this.m_tbpNCZVisitRecord.Controls.Add(this.tabControl5);
            this.m_tbpNCZVisitRecord.Location = new System.Drawing.Point(4, 38);
            this.m_tbpNCZVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpNCZVisitRecord.Name = "m_tbpNCZVisitRecord";
            this.m_tbpNCZVisitRecord.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpNCZVisitRecord.Size = new System.Drawing.Size(992, 243);
            this.m_tbpNCZVisitRecord.TabIndex = 8;
            this.m_tbpNCZVisitRecord.Text = "脑卒中患者随访记录";
            // 
            // tabControl5
            // 
            this.tabControl5.BackBolor = System.Drawing.Color.White;
            this.tabControl5.Controls.Add(this.tabPage9);
            this.tabControl5.Controls.Add(this.tabPage10);
            this.tabControl5.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl5.ItemSize = new System.Drawing.Size(90, 25);
            this.tabControl5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl5.Location = new System.Drawing.Point(3, 4);
            this.tabControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl5.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl5.Size = new System.Drawing.Size(986, 562);
            this.tabControl5.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl5.TabIndex = 2;
            this.tabControl5.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl5.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl5.SelectedIndexChanged += new System.EventHandler(this.tabControl5_SelectedIndexChanged);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.Controls.Add(this.m_lsvNCZEidtDrug);
            this.tabPage9.Controls.Add(this.panel103);
            this.tabPage9.Controls.Add(this.panel102);
            this.tabPage9.Controls.Add(this.panel53);
            this.tabPage9.Controls.Add(this.label274);
            this.tabPage9.Controls.Add(this.label157);
            this.tabPage9.Controls.Add(this.label275);
            this.tabPage9.Controls.Add(this.label154);
            this.tabPage9.Controls.Add(this.m_dtpNCZRecordDate);
            this.tabPage9.Controls.Add(this.label155);
            this.tabPage9.Controls.Add(this.m_cboNCZVisitRecord);
            this.tabPage9.Controls.Add(this.label156);
            this.tabPage9.ForeColor = System.Drawing.Color.Black;
            this.tabPage9.Location = new System.Drawing.Point(4, 29);
            this.tabPage9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage9.Size = new System.Drawing.Size(978, 529);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "第一页";
            // 
            // m_lsvNCZEidtDrug
            // 
            this.m_lsvNCZEidtDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.columnHeader33,
                        this.columnHeader61,
                        this.columnHeader34,
                        this.columnHeader35,
                        this.columnHeader36,
                        this.columnHeader37,
                        this.columnHeader38,
                        this.columnHeader39,
                        this.columnHeader40});
            this.m_lsvNCZEidtDrug.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvNCZEidtDrug.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvNCZEidtDrug.ForeColor = System.Drawing.Color.Black;
            this.m_lsvNCZEidtDrug.FullRowSelect = true;
            this.m_lsvNCZEidtDrug.GridLines = true;
            this.m_lsvNCZEidtDrug.HideSelection = false;
            this.m_lsvNCZEidtDrug.Location = new System.Drawing.Point(94, 281);
            this.m_lsvNCZEidtDrug.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvNCZEidtDrug.MultiSelect = false;
            this.m_lsvNCZEidtDrug.Name = "m_lsvNCZEidtDrug";
            this.m_lsvNCZEidtDrug.OwnerDraw = true;
            this.m_lsvNCZEidtDrug.Size = new System.Drawing.Size(861, 177);
            this.m_lsvNCZEidtDrug.TabIndex = 460;
            this.m_lsvNCZEidtDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvNCZEidtDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvNCZEidtDrug.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvNCZEidtDrug.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvNCZEidtDrug.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvNCZEidtDrug.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvNCZEidtDrug.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "序号";
            this.columnHeader33.Width = 45;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "用药时间";
            this.columnHeader61.Width = 120;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "药物名称";
            this.columnHeader34.Width = 170;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "用法";
            this.columnHeader35.Width = 70;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "次剂量";
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "单位";
            this.columnHeader37.Width = 50;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "总剂量";
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "频率";
            this.columnHeader39.Width = 50;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "副作用";
            this.columnHeader40.Width = 102;
            // 
            // panel103
            // 
            this.panel103.Controls.Add(this.label158);
            this.panel103.Controls.Add(this.label164);
            this.panel103.Controls.Add(this.ctlComboBox9);
            this.panel103.Controls.Add(this.ctlComboBox12);
            this.panel103.Controls.Add(this.label159);
            this.panel103.Controls.Add(this.ctlComboBox11);
            this.panel103.Controls.Add(this.label160);
            this.panel103.Controls.Add(this.label163);
            this.panel103.Controls.Add(this.ctlComboBox10);
            this.panel103.Controls.Add(this.label162);
            this.panel103.Controls.Add(this.label161);
            this.panel103.Location = new System.Drawing.Point(94, 218);
            this.panel103.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel103.Name = "panel103";
            this.panel103.Size = new System.Drawing.Size(861, 48);
            this.panel103.TabIndex = 455;
            this.panel103.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(765, 13);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(57, 20);
            this.label158.TabIndex = 110;
            this.label158.Text = "次/分钟";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(6, 13);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(40, 20);
            this.label164.TabIndex = 100;
            this.label164.Text = "血压:";
            // 
            // ctlComboBox9
            // 
            this.ctlComboBox9.AccessibleDescription = "";
            this.ctlComboBox9.BorderColor = System.Drawing.Color.Silver;
            this.ctlComboBox9.DropButtonBackColor = System.Drawing.Color.White;
            this.ctlComboBox9.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.ctlComboBox9.DropButtonForeColor = System.Drawing.Color.Black;
            this.ctlComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ctlComboBox9.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox9.ListBackColor = System.Drawing.Color.White;
            this.ctlComboBox9.ListForeColor = System.Drawing.Color.Black;
            this.ctlComboBox9.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.ctlComboBox9.ListSelectedForeColor = System.Drawing.Color.White;
            this.ctlComboBox9.Location = new System.Drawing.Point(676, 11);
            this.ctlComboBox9.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox9.MaxLength = 32767;
            this.ctlComboBox9.Name = "ctlComboBox9";
            this.ctlComboBox9.SelectedIndex = -1;
            this.ctlComboBox9.SelectedItem = null;
            this.ctlComboBox9.SelectionStart = 0;
            this.ctlComboBox9.Size = new System.Drawing.Size(85, 26);
            this.ctlComboBox9.TabIndex = 109;
            this.ctlComboBox9.TextBackColor = System.Drawing.Color.White;
            this.ctlComboBox9.TextForeColor = System.Drawing.Color.Black;
            // 
            // ctlComboBox12
            // 
            this.ctlComboBox12.AccessibleDescription = "";
            this.ctlComboBox12.BorderColor = System.Drawing.Color.Silver;
            this.ctlComboBox12.DropButtonBackColor = System.Drawing.Color.White;
            this.ctlComboBox12.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.ctlComboBox12.DropButtonForeColor = System.Drawing.Color.Black;
            this.ctlComboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ctlComboBox12.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox12.ListBackColor = System.Drawing.Color.White;
            this.ctlComboBox12.ListForeColor = System.Drawing.Color.Black;
            this.ctlComboBox12.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.ctlComboBox12.ListSelectedForeColor = System.Drawing.Color.White;
            this.ctlComboBox12.Location = new System.Drawing.Point(52, 11);
            this.ctlComboBox12.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox12.MaxLength = 32767;
            this.ctlComboBox12.Name = "ctlComboBox12";
            this.ctlComboBox12.SelectedIndex = -1;
            this.ctlComboBox12.SelectedItem = null;
            this.ctlComboBox12.SelectionStart = 0;
            this.ctlComboBox12.Size = new System.Drawing.Size(85, 26);
            this.ctlComboBox12.TabIndex = 101;
            this.ctlComboBox12.TextBackColor = System.Drawing.Color.White;
            this.ctlComboBox12.TextForeColor = System.Drawing.Color.Black;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(630, 13);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(40, 20);
            this.label159.TabIndex = 108;
            this.label159.Text = "呼吸:";
            // 
            // ctlComboBox11
            // 
            this.ctlComboBox11.AccessibleDescription = "";
            this.ctlComboBox11.BorderColor = System.Drawing.Color.Silver;
            this.ctlComboBox11.DropButtonBackColor = System.Drawing.Color.White;
            this.ctlComboBox11.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.ctlComboBox11.DropButtonForeColor = System.Drawing.Color.Black;
            this.ctlComboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ctlComboBox11.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox11.ListBackColor = System.Drawing.Color.White;
            this.ctlComboBox11.ListForeColor = System.Drawing.Color.Black;
            this.ctlComboBox11.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.ctlComboBox11.ListSelectedForeColor = System.Drawing.Color.White;
            this.ctlComboBox11.Location = new System.Drawing.Point(192, 11);
            this.ctlComboBox11.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox11.MaxLength = 32767;
            this.ctlComboBox11.Name = "ctlComboBox11";
            this.ctlComboBox11.SelectedIndex = -1;
            this.ctlComboBox11.SelectedItem = null;
            this.ctlComboBox11.SelectionStart = 0;
            this.ctlComboBox11.Size = new System.Drawing.Size(85, 26);
            this.ctlComboBox11.TabIndex = 102;
            this.ctlComboBox11.TextBackColor = System.Drawing.Color.White;
            this.ctlComboBox11.TextForeColor = System.Drawing.Color.Black;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(516, 13);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(57, 20);
            this.label160.TabIndex = 107;
            this.label160.Text = "次/分钟";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(141, 13);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(61, 20);
            this.label163.TabIndex = 103;
            this.label163.Text = "mmHg/";
            // 
            // ctlComboBox10
            // 
            this.ctlComboBox10.AccessibleDescription = "";
            this.ctlComboBox10.BorderColor = System.Drawing.Color.Silver;
            this.ctlComboBox10.DropButtonBackColor = System.Drawing.Color.White;
            this.ctlComboBox10.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.ctlComboBox10.DropButtonForeColor = System.Drawing.Color.Black;
            this.ctlComboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ctlComboBox10.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox10.ListBackColor = System.Drawing.Color.White;
            this.ctlComboBox10.ListForeColor = System.Drawing.Color.Black;
            this.ctlComboBox10.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.ctlComboBox10.ListSelectedForeColor = System.Drawing.Color.White;
            this.ctlComboBox10.Location = new System.Drawing.Point(428, 11);
            this.ctlComboBox10.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox10.MaxLength = 32767;
            this.ctlComboBox10.Name = "ctlComboBox10";
            this.ctlComboBox10.SelectedIndex = -1;
            this.ctlComboBox10.SelectedItem = null;
            this.ctlComboBox10.SelectionStart = 0;
            this.ctlComboBox10.Size = new System.Drawing.Size(85, 26);
            this.ctlComboBox10.TabIndex = 106;
            this.ctlComboBox10.TextBackColor = System.Drawing.Color.White;
            this.ctlComboBox10.TextForeColor = System.Drawing.Color.Black;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(283, 14);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(55, 20);
            this.label162.TabIndex = 104;
            this.label162.Text = "mmHg";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(381, 13);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(40, 20);
            this.label161.TabIndex = 105;
            this.label161.Text = "脉搏:";
            // 
            // panel102
            // 
            this.panel102.Controls.Add(this.label165);
            this.panel102.Controls.Add(this.label166);
            this.panel102.Controls.Add(this.panel54);
            this.panel102.Controls.Add(this.panel55);
            this.panel102.Location = new System.Drawing.Point(94, 52);
            this.panel102.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel102.Name = "panel102";
            this.panel102.Size = new System.Drawing.Size(861, 99);
            this.panel102.TabIndex = 444;
            this.panel102.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(11, 70);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(54, 20);
            this.label165.TabIndex = 98;
            this.label165.Text = "并发症:";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(12, 8);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(52, 20);
            this.label166.TabIndex = 96;
            this.label166.Text = "症   状:";
            // 
            // panel54
            // 
            this.panel54.Controls.Add(this.checkBox6);
            this.panel54.Controls.Add(this.checkBox76);
            this.panel54.Controls.Add(this.checkBox77);
            this.panel54.Controls.Add(this.checkBox78);
            this.panel54.Controls.Add(this.checkBox79);
            this.panel54.Location = new System.Drawing.Point(70, 66);
            this.panel54.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(786, 30);
            this.panel54.TabIndex = 99;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox6.Location = new System.Drawing.Point(451, 1);
            this.checkBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(109, 24);
            this.checkBox6.TabIndex = 4;
            this.checkBox6.Text = "心肾功能不全";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox76
            // 
            this.checkBox76.AutoSize = true;
            this.checkBox76.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox76.Location = new System.Drawing.Point(344, 1);
            this.checkBox76.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox76.Name = "checkBox76";
            this.checkBox76.Size = new System.Drawing.Size(81, 24);
            this.checkBox76.TabIndex = 3;
            this.checkBox76.Text = "肺部感染";
            this.checkBox76.UseVisualStyleBackColor = true;
            // 
            // checkBox77
            // 
            this.checkBox77.AutoSize = true;
            this.checkBox77.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox77.Location = new System.Drawing.Point(205, 1);
            this.checkBox77.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox77.Name = "checkBox77";
            this.checkBox77.Size = new System.Drawing.Size(109, 24);
            this.checkBox77.TabIndex = 2;
            this.checkBox77.Text = "呼吸循环衰竭";
            this.checkBox77.UseVisualStyleBackColor = true;
            // 
            // checkBox78
            // 
            this.checkBox78.AutoSize = true;
            this.checkBox78.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox78.Location = new System.Drawing.Point(129, 1);
            this.checkBox78.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox78.Name = "checkBox78";
            this.checkBox78.Size = new System.Drawing.Size(53, 24);
            this.checkBox78.TabIndex = 1;
            this.checkBox78.Text = "脑疝";
            this.checkBox78.UseVisualStyleBackColor = true;
            // 
            // checkBox79
            // 
            this.checkBox79.AutoSize = true;
            this.checkBox79.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox79.Location = new System.Drawing.Point(6, 1);
            this.checkBox79.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox79.Name = "checkBox79";
            this.checkBox79.Size = new System.Drawing.Size(95, 24);
            this.checkBox79.TabIndex = 0;
            this.checkBox79.Text = "颅内压升高";
            this.checkBox79.UseVisualStyleBackColor = true;
            // 
            // panel55
            // 
            this.panel55.Controls.Add(this.checkBox2);
            this.panel55.Controls.Add(this.textBox8);
            this.panel55.Controls.Add(this.checkBox4);
            this.panel55.Controls.Add(this.checkBox3);
            this.panel55.Controls.Add(this.checkBox5);
            this.panel55.Controls.Add(this.checkBox80);
            this.panel55.Controls.Add(this.checkBox81);
            this.panel55.Controls.Add(this.checkBox82);
            this.panel55.Controls.Add(this.checkBox83);
            this.panel55.Controls.Add(this.checkBox84);
            this.panel55.Controls.Add(this.checkBox85);
            this.panel55.Controls.Add(this.checkBox86);
            this.panel55.Controls.Add(this.checkBox87);
            this.panel55.Controls.Add(this.checkBox88);
            this.panel55.Controls.Add(this.checkBox89);
            this.panel55.Controls.Add(this.checkBox90);
            this.panel55.Location = new System.Drawing.Point(70, 1);
            this.panel55.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(786, 66);
            this.panel55.TabIndex = 97;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox2.Location = new System.Drawing.Point(6, 34);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(53, 24);
            this.checkBox2.TabIndex = 10;
            this.checkBox2.Text = "偏盲";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // textBox8
            // 
            this.textBox8.AccessibleDescription = "脑卒中患者随访记录(第一页)>>患病情况>>其他症状";
            this.textBox8.BorderColor = System.Drawing.Color.Silver;
            this.textBox8.DropButtonBackColor = System.Drawing.Color.White;
            this.textBox8.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.textBox8.DropButtonForeColor = System.Drawing.Color.Black;
            this.textBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.textBox8.Enabled = false;
            this.textBox8.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox8.ListBackColor = System.Drawing.Color.White;
            this.textBox8.ListForeColor = System.Drawing.Color.Black;
            this.textBox8.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.textBox8.ListSelectedForeColor = System.Drawing.Color.White;
            this.textBox8.Location = new System.Drawing.Point(402, 33);
            this.textBox8.m_BlnEnableItemEventMenu = true;
            this.textBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox8.MaxLength = 32767;
            this.textBox8.Name = "textBox8";
            this.textBox8.SelectedIndex = -1;
            this.textBox8.SelectedItem = null;
            this.textBox8.SelectionStart = 0;
            this.textBox8.Size = new System.Drawing.Size(360, 26);
            this.textBox8.TabIndex = 109;
            this.textBox8.TextBackColor = System.Drawing.Color.White;
            this.textBox8.TextForeColor = System.Drawing.Color.Black;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox4.Location = new System.Drawing.Point(255, 33);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(53, 24);
            this.checkBox4.TabIndex = 13;
            this.checkBox4.Text = "声嘶";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox3.Location = new System.Drawing.Point(69, 34);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(81, 24);
            this.checkBox3.TabIndex = 11;
            this.checkBox3.Text = "肢体麻木";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox5.Location = new System.Drawing.Point(161, 34);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(81, 24);
            this.checkBox5.TabIndex = 12;
            this.checkBox5.Text = "吞咽困难";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox80
            // 
            this.checkBox80.AutoSize = true;
            this.checkBox80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox80.Location = new System.Drawing.Point(317, 33);
            this.checkBox80.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox80.Name = "checkBox80";
            this.checkBox80.Size = new System.Drawing.Size(81, 24);
            this.checkBox80.TabIndex = 14;
            this.checkBox80.Text = "其他症状";
            this.checkBox80.UseVisualStyleBackColor = true;
            this.checkBox80.CheckedChanged += new System.EventHandler(this.checkBox80_CheckedChanged);
            // 
            // checkBox81
            // 
            this.checkBox81.AutoSize = true;
            this.checkBox81.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox81.Location = new System.Drawing.Point(705, 6);
            this.checkBox81.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox81.Name = "checkBox81";
            this.checkBox81.Size = new System.Drawing.Size(53, 24);
            this.checkBox81.TabIndex = 9;
            this.checkBox81.Text = "偏瘫";
            this.checkBox81.UseVisualStyleBackColor = true;
            // 
            // checkBox82
            // 
            this.checkBox82.AutoSize = true;
            this.checkBox82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox82.Location = new System.Drawing.Point(643, 6);
            this.checkBox82.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox82.Name = "checkBox82";
            this.checkBox82.Size = new System.Drawing.Size(53, 24);
            this.checkBox82.TabIndex = 8;
            this.checkBox82.Text = "昏迷";
            this.checkBox82.UseVisualStyleBackColor = true;
            // 
            // checkBox83
            // 
            this.checkBox83.AutoSize = true;
            this.checkBox83.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox83.Location = new System.Drawing.Point(551, 6);
            this.checkBox83.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox83.Name = "checkBox83";
            this.checkBox83.Size = new System.Drawing.Size(81, 24);
            this.checkBox83.TabIndex = 7;
            this.checkBox83.Text = "血压升高";
            this.checkBox83.UseVisualStyleBackColor = true;
            // 
            // checkBox84
            // 
            this.checkBox84.AutoSize = true;
            this.checkBox84.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox84.Location = new System.Drawing.Point(488, 6);
            this.checkBox84.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox84.Name = "checkBox84";
            this.checkBox84.Size = new System.Drawing.Size(53, 24);
            this.checkBox84.TabIndex = 6;
            this.checkBox84.Text = "高热";
            this.checkBox84.UseVisualStyleBackColor = true;
            // 
            // checkBox85
            // 
            this.checkBox85.AutoSize = true;
            this.checkBox85.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox85.Location = new System.Drawing.Point(426, 6);
            this.checkBox85.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox85.Name = "checkBox85";
            this.checkBox85.Size = new System.Drawing.Size(53, 24);
            this.checkBox85.TabIndex = 5;
            this.checkBox85.Text = "烦躁";
            this.checkBox85.UseVisualStyleBackColor = true;
            // 
            // checkBox86
            // 
            this.checkBox86.AutoSize = true;
            this.checkBox86.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox86.Location = new System.Drawing.Point(335, 6);
            this.checkBox86.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox86.Name = "checkBox86";
            this.checkBox86.Size = new System.Drawing.Size(81, 24);
            this.checkBox86.TabIndex = 4;
            this.checkBox86.Text = "恶心呕吐";
            this.checkBox86.UseVisualStyleBackColor = true;
            // 
            // checkBox87
            // 
            this.checkBox87.AutoSize = true;
            this.checkBox87.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox87.Location = new System.Drawing.Point(271, 6);
            this.checkBox87.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox87.Name = "checkBox87";
            this.checkBox87.Size = new System.Drawing.Size(53, 24);
            this.checkBox87.TabIndex = 3;
            this.checkBox87.Text = "恶心";
            this.checkBox87.UseVisualStyleBackColor = true;
            // 
            // checkBox88
            // 
            this.checkBox88.AutoSize = true;
            this.checkBox88.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox88.Location = new System.Drawing.Point(208, 6);
            this.checkBox88.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox88.Name = "checkBox88";
            this.checkBox88.Size = new System.Drawing.Size(53, 24);
            this.checkBox88.TabIndex = 2;
            this.checkBox88.Text = "头晕";
        }
    }
}
