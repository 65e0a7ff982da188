namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantWomanManageSB
    {
        private void InitializeComponentPart3()
        {
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(12, 231);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 20);
            this.label14.TabIndex = 11;
            this.label14.Text = "家   族   史";
            // 
            // m_cboJZSQT
            // 
            this.m_cboJZSQT.AccessibleDescription = "";
            this.m_cboJZSQT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJZSQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJZSQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJZSQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJZSQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJZSQT.Enabled = false;
            this.m_cboJZSQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboJZSQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJZSQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJZSQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJZSQT.Location = new System.Drawing.Point(469, 229);
            this.m_cboJZSQT.m_BlnEnableItemEventMenu = true;
            this.m_cboJZSQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboJZSQT.MaxLength = 2000;
            this.m_cboJZSQT.Name = "m_cboJZSQT";
            this.m_cboJZSQT.SelectedIndex = -1;
            this.m_cboJZSQT.SelectedItem = null;
            this.m_cboJZSQT.SelectionStart = 0;
            this.m_cboJZSQT.Size = new System.Drawing.Size(478, 26);
            this.m_cboJZSQT.TabIndex = 32;
            this.m_cboJZSQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboJZSQT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboJZSQT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboJZSQT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboJZSQT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboJZSQT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(12, 270);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 11;
            this.label15.Text = "妇科手术史";
            // 
            // m_cboCHXYD
            // 
            this.m_cboCHXYD.AccessibleDescription = "";
            this.m_cboCHXYD.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHXYD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHXYD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHXYD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHXYD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHXYD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHXYD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHXYD.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHXYD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHXYD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHXYD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHXYD.Location = new System.Drawing.Point(108, 48);
            this.m_cboCHXYD.m_BlnEnableItemEventMenu = true;
            this.m_cboCHXYD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHXYD.MaxLength = 2000;
            this.m_cboCHXYD.Name = "m_cboCHXYD";
            this.m_cboCHXYD.SelectedIndex = -1;
            this.m_cboCHXYD.SelectedItem = null;
            this.m_cboCHXYD.SelectionStart = 0;
            this.m_cboCHXYD.Size = new System.Drawing.Size(490, 26);
            this.m_cboCHXYD.TabIndex = 5;
            this.m_cboCHXYD.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHXYD.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHXYD.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHXYD.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHXYD.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHXYD.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(14, 349);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 40);
            this.label17.TabIndex = 11;
            this.label17.Text = "本孕异常情况\r\n及不良接触史";
            // 
            // m_cboJWBS_QT
            // 
            this.m_cboJWBS_QT.AccessibleDescription = "";
            this.m_cboJWBS_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJWBS_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJWBS_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJWBS_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJWBS_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJWBS_QT.Enabled = false;
            this.m_cboJWBS_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJWBS_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJWBS_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboJWBS_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJWBS_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJWBS_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJWBS_QT.Location = new System.Drawing.Point(615, 194);
            this.m_cboJWBS_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboJWBS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboJWBS_QT.MaxLength = 2000;
            this.m_cboJWBS_QT.Name = "m_cboJWBS_QT";
            this.m_cboJWBS_QT.SelectedIndex = -1;
            this.m_cboJWBS_QT.SelectedItem = null;
            this.m_cboJWBS_QT.SelectionStart = 0;
            this.m_cboJWBS_QT.Size = new System.Drawing.Size(331, 26);
            this.m_cboJWBS_QT.TabIndex = 30;
            this.m_cboJWBS_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboJWBS_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboJWBS_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboJWBS_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboJWBS_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboJWBS_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(12, 313);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(75, 20);
            this.label16.TabIndex = 11;
            this.label16.Text = "孕   产   史";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label34.Location = new System.Drawing.Point(15, 488);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(81, 20);
            this.label34.TabIndex = 11;
            this.label34.Text = "妇  科 检 查";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(15, 444);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 20);
            this.label27.TabIndex = 11;
            this.label27.Text = "听          诊";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // m_chkJWBS_QT
            // 
            this.m_chkJWBS_QT.AutoSize = true;
            this.m_chkJWBS_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_QT.Location = new System.Drawing.Point(549, 195);
            this.m_chkJWBS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_QT.Name = "m_chkJWBS_QT";
            this.m_chkJWBS_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkJWBS_QT.TabIndex = 29;
            this.m_chkJWBS_QT.Text = "其他";
            this.m_chkJWBS_QT.UseVisualStyleBackColor = true;
            this.m_chkJWBS_QT.CheckedChanged += new System.EventHandler(this.m_chkJWBS_QT_CheckedChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label36.Location = new System.Drawing.Point(111, 487);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 20);
            this.label36.TabIndex = 11;
            this.label36.Text = "外  阴:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(111, 442);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 20);
            this.label28.TabIndex = 11;
            this.label28.Text = "心  脏:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label37.Location = new System.Drawing.Point(111, 533);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 20);
            this.label37.TabIndex = 11;
            this.label37.Text = "宫  颈:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label35.Location = new System.Drawing.Point(531, 488);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(48, 20);
            this.label35.TabIndex = 11;
            this.label35.Text = "阴  道:";
            // 
            // m_chkJWBS_FKZL
            // 
            this.m_chkJWBS_FKZL.AutoSize = true;
            this.m_chkJWBS_FKZL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_FKZL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_FKZL.Location = new System.Drawing.Point(453, 195);
            this.m_chkJWBS_FKZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_FKZL.Name = "m_chkJWBS_FKZL";
            this.m_chkJWBS_FKZL.Size = new System.Drawing.Size(81, 24);
            this.m_chkJWBS_FKZL.TabIndex = 28;
            this.m_chkJWBS_FKZL.Text = "妇科肿瘤";
            this.m_chkJWBS_FKZL.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_JSB
            // 
            this.m_chkJWBS_JSB.AutoSize = true;
            this.m_chkJWBS_JSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_JSB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_JSB.Location = new System.Drawing.Point(262, 195);
            this.m_chkJWBS_JSB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_JSB.Name = "m_chkJWBS_JSB";
            this.m_chkJWBS_JSB.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_JSB.TabIndex = 26;
            this.m_chkJWBS_JSB.Text = "精神病";
            this.m_chkJWBS_JSB.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_TNB
            // 
            this.m_chkJWBS_TNB.AutoSize = true;
            this.m_chkJWBS_TNB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_TNB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_TNB.Location = new System.Drawing.Point(615, 168);
            this.m_chkJWBS_TNB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_TNB.Name = "m_chkJWBS_TNB";
            this.m_chkJWBS_TNB.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_TNB.TabIndex = 20;
            this.m_chkJWBS_TNB.Text = "糖尿病";
            this.m_chkJWBS_TNB.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Location = new System.Drawing.Point(531, 443);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 20);
            this.label30.TabIndex = 11;
            this.label30.Text = "肺  部:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label26.Location = new System.Drawing.Point(729, 398);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(93, 20);
            this.label26.TabIndex = 16;
            this.label26.Text = "血压(mmHg)";
            // 
            // m_txtZFNL
            // 
            this.m_txtZFNL.Location = new System.Drawing.Point(688, 9);
            this.m_txtZFNL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZFNL.MaxLength = 3;
            this.m_txtZFNL.Name = "m_txtZFNL";
            this.m_txtZFNL.Size = new System.Drawing.Size(49, 26);
            this.m_txtZFNL.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(614, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 11;
            this.label9.Text = "丈夫年龄";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(526, 398);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 20);
            this.label23.TabIndex = 16;
            this.label23.Text = "体质指数";
            // 
            // m_txtPregWeekCount
            // 
            this.m_txtPregWeekCount.Location = new System.Drawing.Point(337, 9);
            this.m_txtPregWeekCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPregWeekCount.MaxLength = 30;
            this.m_txtPregWeekCount.Name = "m_txtPregWeekCount";
            this.m_txtPregWeekCount.Size = new System.Drawing.Size(55, 26);
            this.m_txtPregWeekCount.TabIndex = 1;
            this.m_txtPregWeekCount.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtPregWeekCount_Validating);
            // 
            // m_txtZFDH
            // 
            this.m_txtZFDH.Location = new System.Drawing.Point(829, 9);
            this.m_txtZFDH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZFDH.MaxLength = 30;
            this.m_txtZFDH.Name = "m_txtZFDH";
            this.m_txtZFDH.Size = new System.Drawing.Size(115, 26);
            this.m_txtZFDH.TabIndex = 4;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label109.Location = new System.Drawing.Point(670, 91);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(37, 20);
            this.label109.TabIndex = 11;
            this.label109.Text = "痛经";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label108.Location = new System.Drawing.Point(441, 92);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(59, 20);
            this.label108.TabIndex = 11;
            this.label108.Text = "月 经 量";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label111.Location = new System.Drawing.Point(395, 11);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(23, 20);
            this.label111.TabIndex = 11;
            this.label111.Text = "周";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label56.Location = new System.Drawing.Point(263, 11);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(65, 20);
            this.label56.TabIndex = 11;
            this.label56.Text = "填表孕周";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label107.Location = new System.Drawing.Point(614, 51);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(93, 20);
            this.label107.TabIndex = 11;
            this.label107.Text = "是否合理生育";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(752, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 11;
            this.label10.Text = "丈夫电话";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(310, 397);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 20);
            this.label22.TabIndex = 16;
            this.label22.Text = "体  重";
            // 
            // m_txtBirthCount
            // 
            this.m_txtBirthCount.Location = new System.Drawing.Point(352, 89);
            this.m_txtBirthCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthCount.MaxLength = 2;
            this.m_txtBirthCount.Name = "m_txtBirthCount";
            this.m_txtBirthCount.Size = new System.Drawing.Size(55, 26);
            this.m_txtBirthCount.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(501, 131);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 20);
            this.label12.TabIndex = 20;
            this.label12.Text = "预 产 期";
            // 
            // m_txtYJZQ
            // 
            this.m_txtYJZQ.Location = new System.Drawing.Point(108, 130);
            this.m_txtYJZQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYJZQ.MaxLength = 2;
            this.m_txtYJZQ.Name = "m_txtYJZQ";
            this.m_txtYJZQ.Size = new System.Drawing.Size(139, 26);
            this.m_txtYJZQ.TabIndex = 11;
            // 
            // m_txtPregCount
            // 
            this.m_txtPregCount.Location = new System.Drawing.Point(108, 89);
            this.m_txtPregCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPregCount.MaxLength = 2;
            this.m_txtPregCount.Name = "m_txtPregCount";
            this.m_txtPregCount.Size = new System.Drawing.Size(139, 26);
            this.m_txtPregCount.TabIndex = 7;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(449, 397);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(26, 20);
            this.label32.TabIndex = 16;
            this.label32.Text = "kg";
            // 
            // m_chkJWBS_XZB
            // 
            this.m_chkJWBS_XZB.AutoSize = true;
            this.m_chkJWBS_XZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_XZB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_XZB.Location = new System.Drawing.Point(169, 168);
            this.m_chkJWBS_XZB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_XZB.Name = "m_chkJWBS_XZB";
            this.m_chkJWBS_XZB.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_XZB.TabIndex = 15;
            this.m_chkJWBS_XZB.Text = "心脏病";
            this.m_chkJWBS_XZB.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label31.Location = new System.Drawing.Point(250, 398);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 20);
            this.label31.TabIndex = 16;
            this.label31.Text = "cm";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label82.Location = new System.Drawing.Point(113, 398);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(45, 20);
            this.label82.TabIndex = 16;
            this.label82.Text = "身  高";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(17, 398);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(81, 20);
            this.label21.TabIndex = 16;
            this.label21.Text = "一  般 情 况";
            // 
            // m_dtpLastYJDate
            // 
            this.m_dtpLastYJDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpLastYJDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpLastYJDate.Location = new System.Drawing.Point(337, 129);
            this.m_dtpLastYJDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpLastYJDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpLastYJDate.Mask = "0000年90月90日";
            this.m_dtpLastYJDate.Name = "m_dtpLastYJDate";
            this.m_dtpLastYJDate.Size = new System.Drawing.Size(137, 26);
            this.m_dtpLastYJDate.TabIndex = 12;
            this.m_dtpLastYJDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpLastYJDate.Validating += new System.ComponentModel.CancelEventHandler(this.m_dtpLastYJDate_Validating);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label110.Location = new System.Drawing.Point(15, 133);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(81, 20);
            this.label110.TabIndex = 16;
            this.label110.Text = "月  经 周 期";
            // 
            // m_txtSG
            // 
            this.m_txtSG.Location = new System.Drawing.Point(163, 395);
            this.m_txtSG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSG.MaxLength = 3;
            this.m_txtSG.Name = "m_txtSG";
            this.m_txtSG.Size = new System.Drawing.Size(84, 26);
            this.m_txtSG.TabIndex = 37;
            this.m_txtSG.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtSG_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(16, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 20);
            this.label13.TabIndex = 16;
            this.label13.Text = "*孕        次";
            // 
            // m_chkJWBS_FJH
            // 
            this.m_chkJWBS_FJH.AutoSize = true;
            this.m_chkJWBS_FJH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_FJH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_FJH.Location = new System.Drawing.Point(717, 168);
            this.m_chkJWBS_FJH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_FJH.Name = "m_chkJWBS_FJH";
            this.m_chkJWBS_FJH.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_FJH.TabIndex = 21;
            this.m_chkJWBS_FJH.Text = "肺结核";
            this.m_chkJWBS_FJH.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_W
            // 
            this.m_chkJWBS_W.AutoSize = true;
            this.m_chkJWBS_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_W.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_W.Location = new System.Drawing.Point(107, 168);
            this.m_chkJWBS_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_W.Name = "m_chkJWBS_W";
            this.m_chkJWBS_W.Size = new System.Drawing.Size(39, 24);
            this.m_chkJWBS_W.TabIndex = 14;
            this.m_chkJWBS_W.Text = "无";
            this.m_chkJWBS_W.UseVisualStyleBackColor = true;
            this.m_chkJWBS_W.CheckedChanged += new System.EventHandler(this.m_chkJWBS_W_CheckedChanged);
            // 
            // m_chkJWBS_XB
            // 
            this.m_chkJWBS_XB.AutoSize = true;
            this.m_chkJWBS_XB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_XB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_XB.Location = new System.Drawing.Point(357, 195);
            this.m_chkJWBS_XB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_XB.Name = "m_chkJWBS_XB";
            this.m_chkJWBS_XB.Size = new System.Drawing.Size(53, 24);
            this.m_chkJWBS_XB.TabIndex = 27;
            this.m_chkJWBS_XB.Text = "性病";
            this.m_chkJWBS_XB.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_YWGM
            // 
            this.m_chkJWBS_YWGM.AutoSize = true;
            this.m_chkJWBS_YWGM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_YWGM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_YWGM.Location = new System.Drawing.Point(169, 195);
            this.m_chkJWBS_YWGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_YWGM.Name = "m_chkJWBS_YWGM";
            this.m_chkJWBS_YWGM.Size = new System.Drawing.Size(81, 24);
            this.m_chkJWBS_YWGM.TabIndex = 25;
            this.m_chkJWBS_YWGM.Text = "药物过敏";
            this.m_chkJWBS_YWGM.UseVisualStyleBackColor = true;
            // 
            // m_txtTZ
            // 
            this.m_txtTZ.Location = new System.Drawing.Point(360, 395);
            this.m_txtTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTZ.MaxLength = 5;
            this.m_txtTZ.Name = "m_txtTZ";
            this.m_txtTZ.Size = new System.Drawing.Size(84, 26);
            this.m_txtTZ.TabIndex = 38;
            this.m_txtTZ.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtSG_Validating);
            // 
            // m_chkJWBS_PX
            // 
            this.m_chkJWBS_PX.AutoSize = true;
            this.m_chkJWBS_PX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_PX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_PX.Location = new System.Drawing.Point(549, 168);
            this.m_chkJWBS_PX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_PX.Name = "m_chkJWBS_PX";
            this.m_chkJWBS_PX.Size = new System.Drawing.Size(53, 24);
            this.m_chkJWBS_PX.TabIndex = 19;
            this.m_chkJWBS_PX.Text = "贫血";
            this.m_chkJWBS_PX.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(279, 92);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 20);
            this.label24.TabIndex = 15;
            this.label24.Text = "产        次";
            // 
            // m_chkJWBS_XYB
            // 
            this.m_chkJWBS_XYB.AutoSize = true;
            this.m_chkJWBS_XYB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_XYB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_XYB.Location = new System.Drawing.Point(795, 168);
            this.m_chkJWBS_XYB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_XYB.Name = "m_chkJWBS_XYB";
            this.m_chkJWBS_XYB.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_XYB.TabIndex = 22;
            this.m_chkJWBS_XYB.Text = "血液病";
            this.m_chkJWBS_XYB.UseVisualStyleBackColor = true;
            // 
            // m_txtTZZS
            // 
            this.m_txtTZZS.Location = new System.Drawing.Point(596, 395);
            this.m_txtTZZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTZZS.MaxLength = 5;
            this.m_txtTZZS.Name = "m_txtTZZS";
            this.m_txtTZZS.Size = new System.Drawing.Size(84, 26);
            this.m_txtTZZS.TabIndex = 39;
            // 
            // m_chkJWBS_SZB
            // 
            this.m_chkJWBS_SZB.AutoSize = true;
            this.m_chkJWBS_SZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_SZB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_SZB.Location = new System.Drawing.Point(262, 168);
            this.m_chkJWBS_SZB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_SZB.Name = "m_chkJWBS_SZB";
            this.m_chkJWBS_SZB.Size = new System.Drawing.Size(81, 24);
            this.m_chkJWBS_SZB.TabIndex = 16;
            this.m_chkJWBS_SZB.Text = "肾脏疾病";
            this.m_chkJWBS_SZB.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_JK
            // 
            this.m_chkJWBS_JK.AutoSize = true;
            this.m_chkJWBS_JK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_JK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_JK.Location = new System.Drawing.Point(107, 195);
            this.m_chkJWBS_JK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_JK.Name = "m_chkJWBS_JK";
            this.m_chkJWBS_JK.Size = new System.Drawing.Size(53, 24);
            this.m_chkJWBS_JK.TabIndex = 24;
            this.m_chkJWBS_JK.Text = "甲亢";
            this.m_chkJWBS_JK.UseVisualStyleBackColor = true;
            // 
            // m_dtpExpChildBirth
            // 
            this.m_dtpExpChildBirth.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpExpChildBirth.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpExpChildBirth.Location = new System.Drawing.Point(566, 129);
            this.m_dtpExpChildBirth.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpExpChildBirth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpExpChildBirth.Mask = "0000年90月90日";
            this.m_dtpExpChildBirth.Name = "m_dtpExpChildBirth";
            this.m_dtpExpChildBirth.Size = new System.Drawing.Size(144, 26);
            this.m_dtpExpChildBirth.TabIndex = 13;
            this.m_dtpExpChildBirth.ValidatingType = typeof(System.DateTime);
            // 
            // m_chkJWBS_FXB
            // 
            this.m_chkJWBS_FXB.AutoSize = true;
            this.m_chkJWBS_FXB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_FXB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_FXB.Location = new System.Drawing.Point(873, 168);
            this.m_chkJWBS_FXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_FXB.Name = "m_chkJWBS_FXB";
            this.m_chkJWBS_FXB.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_FXB.TabIndex = 23;
            this.m_chkJWBS_FXB.Text = "风湿病";
            this.m_chkJWBS_FXB.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_GXY
            // 
            this.m_chkJWBS_GXY.AutoSize = true;
            this.m_chkJWBS_GXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_GXY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_GXY.Location = new System.Drawing.Point(453, 168);
            this.m_chkJWBS_GXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_GXY.Name = "m_chkJWBS_GXY";
            this.m_chkJWBS_GXY.Size = new System.Drawing.Size(67, 24);
            this.m_chkJWBS_GXY.TabIndex = 18;
            this.m_chkJWBS_GXY.Text = "高血压";
            this.m_chkJWBS_GXY.UseVisualStyleBackColor = true;
            // 
            // m_chkJWBS_GZB
            // 
            this.m_chkJWBS_GZB.AutoSize = true;
            this.m_chkJWBS_GZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJWBS_GZB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkJWBS_GZB.Location = new System.Drawing.Point(357, 168);
            this.m_chkJWBS_GZB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJWBS_GZB.Name = "m_chkJWBS_GZB";
            this.m_chkJWBS_GZB.Size = new System.Drawing.Size(81, 24);
            this.m_chkJWBS_GZB.TabIndex = 17;
            this.m_chkJWBS_GZB.Text = "肝脏疾病";
            this.m_chkJWBS_GZB.UseVisualStyleBackColor = true;
            // 
            // m_txtXY
            // 
            this.m_txtXY.Location = new System.Drawing.Point(827, 395);
            this.m_txtXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXY.MaxLength = 20;
            this.m_txtXY.Name = "m_txtXY";
            this.m_txtXY.Size = new System.Drawing.Size(117, 26);
            this.m_txtXY.TabIndex = 40;
            this.m_txtXY.TextChanged += new System.EventHandler(this.m_txtXY_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(266, 131);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 20);
            this.label29.TabIndex = 17;
            this.label29.Text = "末次月经";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.label121);
            this.tabPage4.Controls.Add(this.label208);
            this.tabPage4.Controls.Add(this.m_cboZZJGJKS);
            this.tabPage4.Controls.Add(this.m_cboZTPGYC);
            this.tabPage4.Controls.Add(this.m_cboZZYY);
            this.tabPage4.Controls.Add(this.m_lsvSFDXQM);
            this.tabPage4.Controls.Add(this.m_lsvSFYS);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.label53);
            this.tabPage4.Controls.Add(this.m_dtpXCSFRQ);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.m_cboYDFMW_QT);
            this.tabPage4.Controls.Add(this.label120);
            this.tabPage4.Controls.Add(this.label117);
            this.tabPage4.Controls.Add(this.label146);
            this.tabPage4.Controls.Add(this.label145);
            this.tabPage4.Controls.Add(this.label161);
            this.tabPage4.Controls.Add(this.label159);
            this.tabPage4.Controls.Add(this.label150);
            this.tabPage4.Controls.Add(this.label115);
            this.tabPage4.Controls.Add(this.label158);
            this.tabPage4.Controls.Add(this.label144);
            this.tabPage4.Controls.Add(this.label157);
            this.tabPage4.Controls.Add(this.label149);
            this.tabPage4.Controls.Add(this.label156);
            this.tabPage4.Controls.Add(this.label148);
            this.tabPage4.Controls.Add(this.label147);
            this.tabPage4.Controls.Add(this.label154);
            this.tabPage4.Controls.Add(this.label153);
            this.tabPage4.Controls.Add(this.label143);
            this.tabPage4.Controls.Add(this.label142);
            this.tabPage4.Controls.Add(this.m_cboGGN_JHDHS);
            this.tabPage4.Controls.Add(this.m_cboSGN_XNND);
            this.tabPage4.Controls.Add(this.m_cboSGN_XJND);
            this.tabPage4.Controls.Add(this.m_cboJCYZ);
            this.tabPage4.Controls.Add(this.m_cboZJYZ);
            this.tabPage4.Controls.Add(this.m_cboGGN_ZDHS);
            this.tabPage4.Controls.Add(this.m_cboGGN_BDB);
            this.tabPage4.Controls.Add(this.m_cboGWYS);
            this.tabPage4.Controls.Add(this.m_cboSGN_XNSD);
            this.tabPage4.Controls.Add(this.m_cboGGN_XQGCZAM);
            this.tabPage4.Controls.Add(this.m_cboSGN_XQJG);
            this.tabPage4.Controls.Add(this.m_cboGGN_XQGBZAM);
            this.tabPage4.Controls.Add(this.label133);
            this.tabPage4.Controls.Add(this.label134);
            this.tabPage4.Controls.Add(this.label135);
            this.tabPage4.Controls.Add(this.label138);
            this.tabPage4.Controls.Add(this.label139);
            this.tabPage4.Controls.Add(this.m_cboNCG_QT);
            this.tabPage4.Controls.Add(this.m_cboNCG_NQX);
            this.tabPage4.Controls.Add(this.m_cboNCG_NTT);
            this.tabPage4.Controls.Add(this.m_cboNCG_NT);
            this.tabPage4.Controls.Add(this.m_cboNCG_NDB);
            this.tabPage4.Controls.Add(this.label47);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.label166);
            this.tabPage4.Controls.Add(this.m_cboXCG_QT);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.label165);
            this.tabPage4.Controls.Add(this.m_cboXCG_MCV);
            this.tabPage4.Controls.Add(this.m_cboXCG_XHDBZ);
            this.tabPage4.Controls.Add(this.panel38);
            this.tabPage4.Controls.Add(this.panel39);
            this.tabPage4.Controls.Add(this.panel17);
            this.tabPage4.Controls.Add(this.panel10);
            this.tabPage4.Controls.Add(this.panel40);
            this.tabPage4.Controls.Add(this.panel9);
            this.tabPage4.Controls.Add(this.panel12);
            this.tabPage4.Controls.Add(this.panel11);
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.label112);
            this.tabPage4.Controls.Add(this.label113);
            this.tabPage4.Controls.Add(this.label48);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label42);
            this.tabPage4.Controls.Add(this.label114);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.label50);
            this.tabPage4.Controls.Add(this.label38);
            this.tabPage4.Controls.Add(this.label55);
            this.tabPage4.Controls.Add(this.label52);
            this.tabPage4.Controls.Add(this.label118);
            this.tabPage4.Controls.Add(this.label152);
            this.tabPage4.Controls.Add(this.label116);
            this.tabPage4.Controls.Add(this.label160);
            this.tabPage4.Controls.Add(this.label151);
            this.tabPage4.Controls.Add(this.label155);
            this.tabPage4.Location = new System.Drawing.Point(4, 34);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Size = new System.Drawing.Size(916, 716);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "第二页";
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label121.ForeColor = System.Drawing.Color.Black;
            this.label121.Location = new System.Drawing.Point(583, 545);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(96, 20);
            this.label121.TabIndex = 90;
            this.label121.Text = "随访对象签名:";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label208.ForeColor = System.Drawing.Color.Black;
            this.label208.Location = new System.Drawing.Point(306, 586);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(74, 20);
            this.label208.TabIndex = 90;
            this.label208.Text = "*随访医生:";
            // 
            // m_cboZZJGJKS
            // 
            this.m_cboZZJGJKS.AccessibleDescription = "";
            this.m_cboZZJGJKS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZZJGJKS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZJGJKS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZJGJKS.Enabled = false;
            this.m_cboZZJGJKS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZJGJKS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZJGJKS.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZJGJKS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.Location = new System.Drawing.Point(643, 505);
            this.m_cboZZJGJKS.m_BlnEnableItemEventMenu = true;
            this.m_cboZZJGJKS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZZJGJKS.MaxLength = 200;
            this.m_cboZZJGJKS.Name = "m_cboZZJGJKS";
            this.m_cboZZJGJKS.SelectedIndex = -1;
            this.m_cboZZJGJKS.SelectedItem = null;
            this.m_cboZZJGJKS.SelectionStart = 0;
            this.m_cboZZJGJKS.Size = new System.Drawing.Size(303, 26);
            this.m_cboZZJGJKS.TabIndex = 29;
            this.m_cboZZJGJKS.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZJGJKS.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZZJGJKS.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZZJGJKS.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZZJGJKS.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZZJGJKS.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboZTPGYC
            // 
            this.m_cboZTPGYC.AccessibleDescription = "";
            this.m_cboZTPGYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZTPGYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZTPGYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZTPGYC.Enabled = false;
            this.m_cboZTPGYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZTPGYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZTPGYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZTPGYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.Location = new System.Drawing.Point(278, 460);
            this.m_cboZTPGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboZTPGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZTPGYC.MaxLength = 2000;
            this.m_cboZTPGYC.Name = "m_cboZTPGYC";
            this.m_cboZTPGYC.SelectedIndex = -1;
            this.m_cboZTPGYC.SelectedItem = null;
            this.m_cboZTPGYC.SelectionStart = 0;
            this.m_cboZTPGYC.Size = new System.Drawing.Size(668, 26);
            this.m_cboZTPGYC.TabIndex = 26;
            this.m_cboZTPGYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboZTPGYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZTPGYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZTPGYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZTPGYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZTPGYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboZZYY
            // 
            this.m_cboZZYY.AccessibleDescription = "";
            this.m_cboZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZYY.Enabled = false;
            this.m_cboZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZYY.Location = new System.Drawing.Point(261, 505);
            this.m_cboZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZZYY.MaxLength = 200;
            this.m_cboZZYY.Name = "m_cboZZYY";
            this.m_cboZZYY.SelectedIndex = -1;
            this.m_cboZZYY.SelectedItem = null;
            this.m_cboZZYY.SelectionStart = 0;
            this.m_cboZZYY.Size = new System.Drawing.Size(272, 26);
            this.m_cboZZYY.TabIndex = 28;
            this.m_cboZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_lsvSFDXQM
            // 
            this.m_lsvSFDXQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Both;
            this.m_lsvSFDXQM.Location = new System.Drawing.Point(686, 542);
            this.m_lsvSFDXQM.m_blnFocuseShow = true;
            this.m_lsvSFDXQM.m_blnIsReGetData = false;
            this.m_lsvSFDXQM.m_blnPagination = false;
            this.m_lsvSFDXQM.m_BlnSendTabSelectOK = true;
            this.m_lsvSFDXQM.m_dtbDataSourse = null;
            this.m_lsvSFDXQM.m_intDelayTime = 100;
            this.m_lsvSFDXQM.m_intPageRows = 10;
            this.m_lsvSFDXQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightTop;
            this.m_lsvSFDXQM.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_lsvSFDXQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_lsvSFDXQM.m_strSaveField = "empid_chr";
            this.m_lsvSFDXQM.m_strShowField = "lastname_vchr";
            this.m_lsvSFDXQM.m_strSQL = null;
            this.m_lsvSFDXQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvSFDXQM.MaxLength = 15;
            this.m_lsvSFDXQM.Name = "m_lsvSFDXQM";
            this.m_lsvSFDXQM.Size = new System.Drawing.Size(259, 26);
            this.m_lsvSFDXQM.TabIndex = 33;
            // 
            // m_lsvSFYS
            // 
            this.m_lsvSFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Both;
            this.m_lsvSFYS.Location = new System.Drawing.Point(386, 582);
            this.m_lsvSFYS.m_blnFocuseShow = true;
            this.m_lsvSFYS.m_blnIsReGetData = false;
            this.m_lsvSFYS.m_blnPagination = false;
            this.m_lsvSFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvSFYS.m_dtbDataSourse = null;
            this.m_lsvSFYS.m_intDelayTime = 100;
            this.m_lsvSFYS.m_intPageRows = 10;
            this.m_lsvSFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightTop;
            this.m_lsvSFYS.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_lsvSFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_lsvSFYS.m_strSaveField = "empid_chr";
            this.m_lsvSFYS.m_strShowField = "lastname_vchr";
            this.m_lsvSFYS.m_strSQL = null;
            this.m_lsvSFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvSFYS.Name = "m_lsvSFYS";
            this.m_lsvSFYS.ReadOnly = true;
            this.m_lsvSFYS.Size = new System.Drawing.Size(148, 26);
            this.m_lsvSFYS.TabIndex = 36;
            this.m_lsvSFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvSFYS_GetListDataSource);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label54.Location = new System.Drawing.Point(555, 508);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(82, 20);
            this.label54.TabIndex = 22;
            this.label54.Text = "机构及科室:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label53.Location = new System.Drawing.Point(207, 507);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(48, 20);
            this.label53.TabIndex = 22;
            this.label53.Text = "原  因:";
            // 
            // m_dtpXCSFRQ
            // 
            this.m_dtpXCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpXCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpXCSFRQ.Location = new System.Drawing.Point(124, 584);
            this.m_dtpXCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpXCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpXCSFRQ.Mask = "0000年90月90日";
            this.m_dtpXCSFRQ.Name = "m_dtpXCSFRQ";
            this.m_dtpXCSFRQ.Size = new System.Drawing.Size(143, 26);
            this.m_dtpXCSFRQ.TabIndex = 35;
            this.m_dtpXCSFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label49.Location = new System.Drawing.Point(93, 165);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(90, 20);
            this.label49.TabIndex = 85;
            this.label49.Text = "阴 道分泌 物:";
            this.label49.Click += new System.EventHandler(this.label49_Click);
            // 
            // m_cboYDFMW_QT
            // 
            this.m_cboYDFMW_QT.AccessibleDescription = "";
            this.m_cboYDFMW_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboYDFMW_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYDFMW_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYDFMW_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYDFMW_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYDFMW_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYDFMW_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.Location = new System.Drawing.Point(199, 162);
            this.m_cboYDFMW_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboYDFMW_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboYDFMW_QT.MaxLength = 10;
            this.m_cboYDFMW_QT.Name = "m_cboYDFMW_QT";
            this.m_cboYDFMW_QT.SelectedIndex = -1;
            this.m_cboYDFMW_QT.SelectedItem = null;
            this.m_cboYDFMW_QT.SelectionStart = 0;
            this.m_cboYDFMW_QT.Size = new System.Drawing.Size(329, 26);
            this.m_cboYDFMW_QT.TabIndex = 9;
            this.m_cboYDFMW_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboYDFMW_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboYDFMW_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboYDFMW_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboYDFMW_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboYDFMW_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(313, 546);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(68, 20);
            this.label120.TabIndex = 64;
            this.label120.Text = "建册孕周:";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(22, 546);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(68, 20);
            this.label117.TabIndex = 64;
            this.label117.Text = "早检孕周:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(770, 301);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(37, 20);
            this.label146.TabIndex = 64;
            this.label146.Text = "总胆";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(93, 339);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(87, 20);
            this.label145.TabIndex = 63;
            this.label145.Text = "结 合胆红 素";
            this.label145.Click += new System.EventHandler(this.label145_Click);
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(770, 376);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(37, 20);
            this.label161.TabIndex = 69;
            this.label161.Text = "血钠";
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(588, 375);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(41, 20);
            this.label159.TabIndex = 67;
            this.label159.Text = "血 钾";
            this.label159.Click += new System.EventHandler(this.label159_Click);
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(577, 301);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(51, 20);
            this.label150.TabIndex = 68;
            this.label150.Text = "白蛋白";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(312, 421);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(96, 20);
            this.label115.TabIndex = 65;
            this.label115.Text = "主要高危因素:";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(377, 375);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(51, 20);
            this.label158.TabIndex = 65;
            this.label158.Text = "尿素氮";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(372, 301);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(37, 20);
            this.label144.TabIndex = 66;
            this.label144.Text = "谷草";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
        }
    }
}
