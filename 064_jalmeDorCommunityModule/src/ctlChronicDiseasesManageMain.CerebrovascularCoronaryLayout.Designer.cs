namespace jalmeDor.CommunityModule
{
    partial class ctlChronicDiseasesManageMain
    {
        private void InitializeComponentPart4()
        {
            this.m_rdbCerTalk2.Text = "2 =能理解简单的问题但不能提出需要";
            this.m_rdbCerTalk2.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk1
            // 
            this.m_rdbCerTalk1.AutoSize = true;
            this.m_rdbCerTalk1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk1.Location = new System.Drawing.Point(7, 38);
            this.m_rdbCerTalk1.Name = "m_rdbCerTalk1";
            this.m_rdbCerTalk1.Size = new System.Drawing.Size(137, 16);
            this.m_rdbCerTalk1.TabIndex = 1;
            this.m_rdbCerTalk1.TabStop = true;
            this.m_rdbCerTalk1.Text = "1 =能进行简单的交谈";
            this.m_rdbCerTalk1.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerTalk0
            // 
            this.m_rdbCerTalk0.AutoSize = true;
            this.m_rdbCerTalk0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerTalk0.Location = new System.Drawing.Point(7, 18);
            this.m_rdbCerTalk0.Name = "m_rdbCerTalk0";
            this.m_rdbCerTalk0.Size = new System.Drawing.Size(101, 16);
            this.m_rdbCerTalk0.TabIndex = 0;
            this.m_rdbCerTalk0.TabStop = true;
            this.m_rdbCerTalk0.Text = "0 =总是清晰的";
            this.m_rdbCerTalk0.UseVisualStyleBackColor = true;
            this.m_rdbCerTalk0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rgbCerDirection
            // 
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection3);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection2);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection1);
            this.m_rgbCerDirection.Controls.Add(this.m_rdbCerDirection0);
            this.m_rgbCerDirection.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_rgbCerDirection.Location = new System.Drawing.Point(215, 20);
            this.m_rgbCerDirection.Name = "m_rgbCerDirection";
            this.m_rgbCerDirection.Size = new System.Drawing.Size(190, 117);
            this.m_rgbCerDirection.TabIndex = 1;
            this.m_rgbCerDirection.TabStop = false;
            this.m_rgbCerDirection.Text = "二、定向力";
            // 
            // m_rdbCerDirection3
            // 
            this.m_rdbCerDirection3.AutoSize = true;
            this.m_rdbCerDirection3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection3.Location = new System.Drawing.Point(3, 72);
            this.m_rdbCerDirection3.Name = "m_rdbCerDirection3";
            this.m_rdbCerDirection3.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerDirection3.TabIndex = 3;
            this.m_rdbCerDirection3.TabStop = true;
            this.m_rdbCerDirection3.Text = "3 =找不到路";
            this.m_rdbCerDirection3.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection2
            // 
            this.m_rdbCerDirection2.AutoSize = true;
            this.m_rdbCerDirection2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection2.Location = new System.Drawing.Point(3, 52);
            this.m_rdbCerDirection2.Name = "m_rdbCerDirection2";
            this.m_rdbCerDirection2.Size = new System.Drawing.Size(77, 16);
            this.m_rdbCerDirection2.TabIndex = 2;
            this.m_rdbCerDirection2.TabStop = true;
            this.m_rdbCerDirection2.Text = "2 =认错人";
            this.m_rdbCerDirection2.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection1
            // 
            this.m_rdbCerDirection1.AutoSize = true;
            this.m_rdbCerDirection1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection1.Location = new System.Drawing.Point(3, 33);
            this.m_rdbCerDirection1.Name = "m_rdbCerDirection1";
            this.m_rdbCerDirection1.Size = new System.Drawing.Size(161, 16);
            this.m_rdbCerDirection1.TabIndex = 1;
            this.m_rdbCerDirection1.TabStop = true;
            this.m_rdbCerDirection1.Text = "1 =在住所和单位内能定向";
            this.m_rdbCerDirection1.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbCerDirection0
            // 
            this.m_rdbCerDirection0.AutoSize = true;
            this.m_rdbCerDirection0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerDirection0.Location = new System.Drawing.Point(3, 15);
            this.m_rdbCerDirection0.Name = "m_rdbCerDirection0";
            this.m_rdbCerDirection0.Size = new System.Drawing.Size(65, 16);
            this.m_rdbCerDirection0.TabIndex = 0;
            this.m_rdbCerDirection0.TabStop = true;
            this.m_rdbCerDirection0.Text = "0 =完好";
            this.m_rdbCerDirection0.UseVisualStyleBackColor = true;
            this.m_rdbCerDirection0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_gboCerMemory
            // 
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory4);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory3);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory2);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory1);
            this.m_gboCerMemory.Controls.Add(this.m_rdbMemory0);
            this.m_gboCerMemory.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerMemory.Location = new System.Drawing.Point(6, 20);
            this.m_gboCerMemory.Name = "m_gboCerMemory";
            this.m_gboCerMemory.Size = new System.Drawing.Size(203, 117);
            this.m_gboCerMemory.TabIndex = 0;
            this.m_gboCerMemory.TabStop = false;
            this.m_gboCerMemory.Text = "一、记忆";
            // 
            // m_rdbMemory4
            // 
            this.m_rdbMemory4.AutoSize = true;
            this.m_rdbMemory4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory4.Location = new System.Drawing.Point(7, 93);
            this.m_rdbMemory4.Name = "m_rdbMemory4";
            this.m_rdbMemory4.Size = new System.Drawing.Size(89, 16);
            this.m_rdbMemory4.TabIndex = 4;
            this.m_rdbMemory4.TabStop = true;
            this.m_rdbMemory4.Text = "4 =完全丧失";
            this.m_rdbMemory4.UseVisualStyleBackColor = true;
            this.m_rdbMemory4.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory3
            // 
            this.m_rdbMemory3.AutoSize = true;
            this.m_rdbMemory3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory3.Location = new System.Drawing.Point(7, 72);
            this.m_rdbMemory3.Name = "m_rdbMemory3";
            this.m_rdbMemory3.Size = new System.Drawing.Size(149, 16);
            this.m_rdbMemory3.TabIndex = 3;
            this.m_rdbMemory3.TabStop = true;
            this.m_rdbMemory3.Text = "3 =记忆短暂或不能记忆";
            this.m_rdbMemory3.UseVisualStyleBackColor = true;
            this.m_rdbMemory3.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory2
            // 
            this.m_rdbMemory2.AutoSize = true;
            this.m_rdbMemory2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory2.Location = new System.Drawing.Point(7, 52);
            this.m_rdbMemory2.Name = "m_rdbMemory2";
            this.m_rdbMemory2.Size = new System.Drawing.Size(113, 16);
            this.m_rdbMemory2.TabIndex = 2;
            this.m_rdbMemory2.TabStop = true;
            this.m_rdbMemory2.Text = "2 =短程记忆丧失";
            this.m_rdbMemory2.UseVisualStyleBackColor = true;
            this.m_rdbMemory2.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory1
            // 
            this.m_rdbMemory1.AutoSize = true;
            this.m_rdbMemory1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory1.Location = new System.Drawing.Point(7, 33);
            this.m_rdbMemory1.Name = "m_rdbMemory1";
            this.m_rdbMemory1.Size = new System.Drawing.Size(89, 16);
            this.m_rdbMemory1.TabIndex = 1;
            this.m_rdbMemory1.TabStop = true;
            this.m_rdbMemory1.Text = "1 =偶有遗忘";
            this.m_rdbMemory1.UseVisualStyleBackColor = true;
            this.m_rdbMemory1.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_rdbMemory0
            // 
            this.m_rdbMemory0.AutoSize = true;
            this.m_rdbMemory0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbMemory0.Location = new System.Drawing.Point(7, 15);
            this.m_rdbMemory0.Name = "m_rdbMemory0";
            this.m_rdbMemory0.Size = new System.Drawing.Size(65, 16);
            this.m_rdbMemory0.TabIndex = 0;
            this.m_rdbMemory0.TabStop = true;
            this.m_rdbMemory0.Text = "0 =完好";
            this.m_rdbMemory0.UseVisualStyleBackColor = true;
            this.m_rdbMemory0.CheckedChanged += new System.EventHandler(this.m_mthMainMark_Changed);
            // 
            // m_txtBodyMarking
            // 
            this.m_txtBodyMarking.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtBodyMarking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBodyMarking.Location = new System.Drawing.Point(206, 3);
            this.m_txtBodyMarking.Name = "m_txtBodyMarking";
            this.m_txtBodyMarking.ReadOnly = true;
            this.m_txtBodyMarking.Size = new System.Drawing.Size(40, 23);
            this.m_txtBodyMarking.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.m_gboCerRelieve);
            this.groupBox15.Controls.Add(this.m_gboCerEat);
            this.groupBox15.Controls.Add(this.m_gboCerWash);
            this.groupBox15.Controls.Add(this.m_gboCerPullOn);
            this.groupBox15.Controls.Add(this.m_gboCerMovement);
            this.groupBox15.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox15.Location = new System.Drawing.Point(-1, 7);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(419, 320);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "身体照顾项目--------分表总分\u3000";
            // 
            // m_gboCerRelieve
            // 
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve4);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve3);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve2);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve1);
            this.m_gboCerRelieve.Controls.Add(this.m_rdbCerRelieve0);
            this.m_gboCerRelieve.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerRelieve.Location = new System.Drawing.Point(6, 261);
            this.m_gboCerRelieve.Name = "m_gboCerRelieve";
            this.m_gboCerRelieve.Size = new System.Drawing.Size(413, 59);
            this.m_gboCerRelieve.TabIndex = 4;
            this.m_gboCerRelieve.TabStop = false;
            this.m_gboCerRelieve.Text = "五、大小便控制";
            // 
            // m_rdbCerRelieve4
            // 
            this.m_rdbCerRelieve4.AutoSize = true;
            this.m_rdbCerRelieve4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve4.Location = new System.Drawing.Point(131, 34);
            this.m_rdbCerRelieve4.Name = "m_rdbCerRelieve4";
            this.m_rdbCerRelieve4.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerRelieve4.TabIndex = 4;
            this.m_rdbCerRelieve4.TabStop = true;
            this.m_rdbCerRelieve4.Text = "4 =两便失禁";
            this.m_rdbCerRelieve4.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve3
            // 
            this.m_rdbCerRelieve3.AutoSize = true;
            this.m_rdbCerRelieve3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve3.Location = new System.Drawing.Point(7, 34);
            this.m_rdbCerRelieve3.Name = "m_rdbCerRelieve3";
            this.m_rdbCerRelieve3.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerRelieve3.TabIndex = 3;
            this.m_rdbCerRelieve3.TabStop = true;
            this.m_rdbCerRelieve3.Text = "3 =小便失禁";
            this.m_rdbCerRelieve3.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve2
            // 
            this.m_rdbCerRelieve2.AutoSize = true;
            this.m_rdbCerRelieve2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve2.Location = new System.Drawing.Point(240, 17);
            this.m_rdbCerRelieve2.Name = "m_rdbCerRelieve2";
            this.m_rdbCerRelieve2.Size = new System.Drawing.Size(137, 16);
            this.m_rdbCerRelieve2.TabIndex = 2;
            this.m_rdbCerRelieve2.TabStop = true;
            this.m_rdbCerRelieve2.Text = "2 =定期入厕才能控制";
            this.m_rdbCerRelieve2.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve1
            // 
            this.m_rdbCerRelieve1.AutoSize = true;
            this.m_rdbCerRelieve1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve1.Location = new System.Drawing.Point(131, 17);
            this.m_rdbCerRelieve1.Name = "m_rdbCerRelieve1";
            this.m_rdbCerRelieve1.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerRelieve1.TabIndex = 1;
            this.m_rdbCerRelieve1.TabStop = true;
            this.m_rdbCerRelieve1.Text = "1 =偶尔失禁";
            this.m_rdbCerRelieve1.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerRelieve0
            // 
            this.m_rdbCerRelieve0.AutoSize = true;
            this.m_rdbCerRelieve0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerRelieve0.Location = new System.Drawing.Point(7, 17);
            this.m_rdbCerRelieve0.Name = "m_rdbCerRelieve0";
            this.m_rdbCerRelieve0.Size = new System.Drawing.Size(101, 16);
            this.m_rdbCerRelieve0.TabIndex = 0;
            this.m_rdbCerRelieve0.TabStop = true;
            this.m_rdbCerRelieve0.Text = "0 =完全能控制";
            this.m_rdbCerRelieve0.UseVisualStyleBackColor = true;
            this.m_rdbCerRelieve0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerEat
            // 
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat3);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat2);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat1);
            this.m_gboCerEat.Controls.Add(this.m_rdbCerEat0);
            this.m_gboCerEat.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerEat.Location = new System.Drawing.Point(215, 140);
            this.m_gboCerEat.Name = "m_gboCerEat";
            this.m_gboCerEat.Size = new System.Drawing.Size(203, 117);
            this.m_gboCerEat.TabIndex = 3;
            this.m_gboCerEat.TabStop = false;
            this.m_gboCerEat.Text = "四、进食";
            // 
            // m_rdbCerEat3
            // 
            this.m_rdbCerEat3.AutoSize = true;
            this.m_rdbCerEat3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat3.Location = new System.Drawing.Point(3, 81);
            this.m_rdbCerEat3.Name = "m_rdbCerEat3";
            this.m_rdbCerEat3.Size = new System.Drawing.Size(77, 16);
            this.m_rdbCerEat3.TabIndex = 3;
            this.m_rdbCerEat3.TabStop = true;
            this.m_rdbCerEat3.Text = "3 =需喂食";
            this.m_rdbCerEat3.UseVisualStyleBackColor = true;
            this.m_rdbCerEat3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat2
            // 
            this.m_rdbCerEat2.AutoSize = true;
            this.m_rdbCerEat2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat2.Location = new System.Drawing.Point(3, 60);
            this.m_rdbCerEat2.Name = "m_rdbCerEat2";
            this.m_rdbCerEat2.Size = new System.Drawing.Size(101, 16);
            this.m_rdbCerEat2.TabIndex = 2;
            this.m_rdbCerEat2.TabStop = true;
            this.m_rdbCerEat2.Text = "2 =需很多帮助";
            this.m_rdbCerEat2.UseVisualStyleBackColor = true;
            this.m_rdbCerEat2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat1
            // 
            this.m_rdbCerEat1.AutoSize = true;
            this.m_rdbCerEat1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat1.Location = new System.Drawing.Point(3, 39);
            this.m_rdbCerEat1.Name = "m_rdbCerEat1";
            this.m_rdbCerEat1.Size = new System.Drawing.Size(101, 16);
            this.m_rdbCerEat1.TabIndex = 1;
            this.m_rdbCerEat1.TabStop = true;
            this.m_rdbCerEat1.Text = "1 =需稍加帮助";
            this.m_rdbCerEat1.UseVisualStyleBackColor = true;
            this.m_rdbCerEat1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerEat0
            // 
            this.m_rdbCerEat0.AutoSize = true;
            this.m_rdbCerEat0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerEat0.Location = new System.Drawing.Point(3, 18);
            this.m_rdbCerEat0.Name = "m_rdbCerEat0";
            this.m_rdbCerEat0.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerEat0.TabIndex = 0;
            this.m_rdbCerEat0.TabStop = true;
            this.m_rdbCerEat0.Text = "0 =正常自顾";
            this.m_rdbCerEat0.UseVisualStyleBackColor = true;
            this.m_rdbCerEat0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerWash
            // 
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash4);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash3);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash2);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash1);
            this.m_gboCerWash.Controls.Add(this.m_rdbCerWash0);
            this.m_gboCerWash.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerWash.Location = new System.Drawing.Point(6, 140);
            this.m_gboCerWash.Name = "m_gboCerWash";
            this.m_gboCerWash.Size = new System.Drawing.Size(203, 117);
            this.m_gboCerWash.TabIndex = 2;
            this.m_gboCerWash.TabStop = false;
            this.m_gboCerWash.Text = "三、洗澡";
            // 
            // m_rdbCerWash4
            // 
            this.m_rdbCerWash4.AutoSize = true;
            this.m_rdbCerWash4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash4.Location = new System.Drawing.Point(7, 98);
            this.m_rdbCerWash4.Name = "m_rdbCerWash4";
            this.m_rdbCerWash4.Size = new System.Drawing.Size(77, 16);
            this.m_rdbCerWash4.TabIndex = 4;
            this.m_rdbCerWash4.TabStop = true;
            this.m_rdbCerWash4.Text = "4 =不能洗";
            this.m_rdbCerWash4.UseVisualStyleBackColor = true;
            this.m_rdbCerWash4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash3
            // 
            this.m_rdbCerWash3.AutoSize = true;
            this.m_rdbCerWash3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash3.Location = new System.Drawing.Point(7, 78);
            this.m_rdbCerWash3.Name = "m_rdbCerWash3";
            this.m_rdbCerWash3.Size = new System.Drawing.Size(125, 16);
            this.m_rdbCerWash3.TabIndex = 3;
            this.m_rdbCerWash3.TabStop = true;
            this.m_rdbCerWash3.Text = "3 =只能洗手和洗脸";
            this.m_rdbCerWash3.UseVisualStyleBackColor = true;
            this.m_rdbCerWash3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash2
            // 
            this.m_rdbCerWash2.AutoSize = true;
            this.m_rdbCerWash2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash2.Location = new System.Drawing.Point(7, 58);
            this.m_rdbCerWash2.Name = "m_rdbCerWash2";
            this.m_rdbCerWash2.Size = new System.Drawing.Size(161, 16);
            this.m_rdbCerWash2.TabIndex = 2;
            this.m_rdbCerWash2.TabStop = true;
            this.m_rdbCerWash2.Text = "2 =洗澡时和洗澡后需帮助";
            this.m_rdbCerWash2.UseVisualStyleBackColor = true;
            this.m_rdbCerWash2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash1
            // 
            this.m_rdbCerWash1.AutoSize = true;
            this.m_rdbCerWash1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash1.Location = new System.Drawing.Point(7, 38);
            this.m_rdbCerWash1.Name = "m_rdbCerWash1";
            this.m_rdbCerWash1.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerWash1.TabIndex = 1;
            this.m_rdbCerWash1.TabStop = true;
            this.m_rdbCerWash1.Text = "1 =需要照顾";
            this.m_rdbCerWash1.UseVisualStyleBackColor = true;
            this.m_rdbCerWash1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerWash0
            // 
            this.m_rdbCerWash0.AutoSize = true;
            this.m_rdbCerWash0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerWash0.Location = new System.Drawing.Point(7, 18);
            this.m_rdbCerWash0.Name = "m_rdbCerWash0";
            this.m_rdbCerWash0.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerWash0.TabIndex = 0;
            this.m_rdbCerWash0.TabStop = true;
            this.m_rdbCerWash0.Text = "0 =正常自顾";
            this.m_rdbCerWash0.UseVisualStyleBackColor = true;
            this.m_rdbCerWash0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerPullOn
            // 
            this.m_gboCerPullOn.Controls.Add(this.m_rdbCerPull4);
            this.m_gboCerPullOn.Controls.Add(this.m_rdbCerPull3);
            this.m_gboCerPullOn.Controls.Add(this.m_rdbCerPull2);
            this.m_gboCerPullOn.Controls.Add(this.m_rdbCerPull1);
            this.m_gboCerPullOn.Controls.Add(this.m_rdbCerPull0);
            this.m_gboCerPullOn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerPullOn.Location = new System.Drawing.Point(215, 20);
            this.m_gboCerPullOn.Name = "m_gboCerPullOn";
            this.m_gboCerPullOn.Size = new System.Drawing.Size(203, 117);
            this.m_gboCerPullOn.TabIndex = 1;
            this.m_gboCerPullOn.TabStop = false;
            this.m_gboCerPullOn.Text = "二、穿";
            // 
            // m_rdbCerPull4
            // 
            this.m_rdbCerPull4.AutoSize = true;
            this.m_rdbCerPull4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerPull4.Location = new System.Drawing.Point(3, 93);
            this.m_rdbCerPull4.Name = "m_rdbCerPull4";
            this.m_rdbCerPull4.Size = new System.Drawing.Size(101, 16);
            this.m_rdbCerPull4.TabIndex = 4;
            this.m_rdbCerPull4.TabStop = true;
            this.m_rdbCerPull4.Text = "4 =不能自穿着";
            this.m_rdbCerPull4.UseVisualStyleBackColor = true;
            this.m_rdbCerPull4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerPull3
            // 
            this.m_rdbCerPull3.AutoSize = true;
            this.m_rdbCerPull3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerPull3.Location = new System.Drawing.Point(3, 72);
            this.m_rdbCerPull3.Name = "m_rdbCerPull3";
            this.m_rdbCerPull3.Size = new System.Drawing.Size(113, 16);
            this.m_rdbCerPull3.TabIndex = 3;
            this.m_rdbCerPull3.TabStop = true;
            this.m_rdbCerPull3.Text = "3 =需要经常帮助";
            this.m_rdbCerPull3.UseVisualStyleBackColor = true;
            this.m_rdbCerPull3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerPull2
            // 
            this.m_rdbCerPull2.AutoSize = true;
            this.m_rdbCerPull2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerPull2.Location = new System.Drawing.Point(3, 52);
            this.m_rdbCerPull2.Name = "m_rdbCerPull2";
            this.m_rdbCerPull2.Size = new System.Drawing.Size(173, 16);
            this.m_rdbCerPull2.TabIndex = 2;
            this.m_rdbCerPull2.TabStop = true;
            this.m_rdbCerPull2.Text = "2 =需稍加帮助才可穿着适当";
            this.m_rdbCerPull2.UseVisualStyleBackColor = true;
            this.m_rdbCerPull2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerPull1
            // 
            this.m_rdbCerPull1.AutoSize = true;
            this.m_rdbCerPull1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerPull1.Location = new System.Drawing.Point(3, 33);
            this.m_rdbCerPull1.Name = "m_rdbCerPull1";
            this.m_rdbCerPull1.Size = new System.Drawing.Size(113, 16);
            this.m_rdbCerPull1.TabIndex = 1;
            this.m_rdbCerPull1.TabStop = true;
            this.m_rdbCerPull1.Text = "1 =穿着动作缓慢";
            this.m_rdbCerPull1.UseVisualStyleBackColor = true;
            this.m_rdbCerPull1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerPull0
            // 
            this.m_rdbCerPull0.AutoSize = true;
            this.m_rdbCerPull0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerPull0.Location = new System.Drawing.Point(3, 15);
            this.m_rdbCerPull0.Name = "m_rdbCerPull0";
            this.m_rdbCerPull0.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerPull0.TabIndex = 0;
            this.m_rdbCerPull0.TabStop = true;
            this.m_rdbCerPull0.Text = "0 =穿衣正常";
            this.m_rdbCerPull0.UseVisualStyleBackColor = true;
            this.m_rdbCerPull0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerMovement
            // 
            this.m_gboCerMovement.Controls.Add(this.m_rdbCerMoveMent4);
            this.m_gboCerMovement.Controls.Add(this.m_rdbCerMoveMent3);
            this.m_gboCerMovement.Controls.Add(this.m_rdbCerMoveMent2);
            this.m_gboCerMovement.Controls.Add(this.m_rdbCerMoveMent1);
            this.m_gboCerMovement.Controls.Add(this.m_rdbCerMoveMent0);
            this.m_gboCerMovement.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_gboCerMovement.Location = new System.Drawing.Point(6, 20);
            this.m_gboCerMovement.Name = "m_gboCerMovement";
            this.m_gboCerMovement.Size = new System.Drawing.Size(203, 117);
            this.m_gboCerMovement.TabIndex = 0;
            this.m_gboCerMovement.TabStop = false;
            this.m_gboCerMovement.Text = "一、活动能力";
            // 
            // m_rdbCerMoveMent4
            // 
            this.m_rdbCerMoveMent4.AutoSize = true;
            this.m_rdbCerMoveMent4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerMoveMent4.Location = new System.Drawing.Point(7, 93);
            this.m_rdbCerMoveMent4.Name = "m_rdbCerMoveMent4";
            this.m_rdbCerMoveMent4.Size = new System.Drawing.Size(173, 16);
            this.m_rdbCerMoveMent4.TabIndex = 4;
            this.m_rdbCerMoveMent4.TabStop = true;
            this.m_rdbCerMoveMent4.Text = "4 =卧床不起或固定于轮椅内";
            this.m_rdbCerMoveMent4.UseVisualStyleBackColor = true;
            this.m_rdbCerMoveMent4.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerMoveMent3
            // 
            this.m_rdbCerMoveMent3.AutoSize = true;
            this.m_rdbCerMoveMent3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerMoveMent3.Location = new System.Drawing.Point(7, 72);
            this.m_rdbCerMoveMent3.Name = "m_rdbCerMoveMent3";
            this.m_rdbCerMoveMent3.Size = new System.Drawing.Size(125, 16);
            this.m_rdbCerMoveMent3.TabIndex = 3;
            this.m_rdbCerMoveMent3.TabStop = true;
            this.m_rdbCerMoveMent3.Text = "3 =步行需要人手扶";
            this.m_rdbCerMoveMent3.UseVisualStyleBackColor = true;
            this.m_rdbCerMoveMent3.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerMoveMent2
            // 
            this.m_rdbCerMoveMent2.AutoSize = true;
            this.m_rdbCerMoveMent2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerMoveMent2.Location = new System.Drawing.Point(7, 52);
            this.m_rdbCerMoveMent2.Name = "m_rdbCerMoveMent2";
            this.m_rdbCerMoveMent2.Size = new System.Drawing.Size(113, 16);
            this.m_rdbCerMoveMent2.TabIndex = 2;
            this.m_rdbCerMoveMent2.TabStop = true;
            this.m_rdbCerMoveMent2.Text = "2 =步行需要照顾";
            this.m_rdbCerMoveMent2.UseVisualStyleBackColor = true;
            this.m_rdbCerMoveMent2.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerMoveMent1
            // 
            this.m_rdbCerMoveMent1.AutoSize = true;
            this.m_rdbCerMoveMent1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerMoveMent1.Location = new System.Drawing.Point(7, 33);
            this.m_rdbCerMoveMent1.Name = "m_rdbCerMoveMent1";
            this.m_rdbCerMoveMent1.Size = new System.Drawing.Size(137, 16);
            this.m_rdbCerMoveMent1.TabIndex = 1;
            this.m_rdbCerMoveMent1.TabStop = true;
            this.m_rdbCerMoveMent1.Text = "1 =通常可以单独活动";
            this.m_rdbCerMoveMent1.UseVisualStyleBackColor = true;
            this.m_rdbCerMoveMent1.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_rdbCerMoveMent0
            // 
            this.m_rdbCerMoveMent0.AutoSize = true;
            this.m_rdbCerMoveMent0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_rdbCerMoveMent0.Location = new System.Drawing.Point(7, 15);
            this.m_rdbCerMoveMent0.Name = "m_rdbCerMoveMent0";
            this.m_rdbCerMoveMent0.Size = new System.Drawing.Size(89, 16);
            this.m_rdbCerMoveMent0.TabIndex = 0;
            this.m_rdbCerMoveMent0.TabStop = true;
            this.m_rdbCerMoveMent0.Text = "0 =行为自如";
            this.m_rdbCerMoveMent0.UseVisualStyleBackColor = true;
            this.m_rdbCerMoveMent0.CheckedChanged += new System.EventHandler(this.m_mthBodyMarking_Changed);
            // 
            // m_gboCerBaseInfo
            // 
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerHomeAddress);
            this.m_gboCerBaseInfo.Controls.Add(this.label65);
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerPhone);
            this.m_gboCerBaseInfo.Controls.Add(this.label66);
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerBirthDay);
            this.m_gboCerBaseInfo.Controls.Add(this.label67);
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerInhabitantSex);
            this.m_gboCerBaseInfo.Controls.Add(this.label68);
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerInhabitantName);
            this.m_gboCerBaseInfo.Controls.Add(this.label69);
            this.m_gboCerBaseInfo.Controls.Add(this.m_txtCerInhabitantID);
            this.m_gboCerBaseInfo.Controls.Add(this.label70);
            this.m_gboCerBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboCerBaseInfo.Name = "m_gboCerBaseInfo";
            this.m_gboCerBaseInfo.Size = new System.Drawing.Size(844, 80);
            this.m_gboCerBaseInfo.TabIndex = 75;
            this.m_gboCerBaseInfo.TabStop = false;
            // 
            // m_txtCerHomeAddress
            // 
            this.m_txtCerHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCerHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerHomeAddress.Location = new System.Drawing.Point(80, 47);
            this.m_txtCerHomeAddress.Name = "m_txtCerHomeAddress";
            this.m_txtCerHomeAddress.ReadOnly = true;
            this.m_txtCerHomeAddress.Size = new System.Drawing.Size(754, 23);
            this.m_txtCerHomeAddress.TabIndex = 11;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(3, 52);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(77, 14);
            this.label65.TabIndex = 10;
            this.label65.Text = "家庭地址：";
            // 
            // m_txtCerPhone
            // 
            this.m_txtCerPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCerPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtCerPhone.Name = "m_txtCerPhone";
            this.m_txtCerPhone.ReadOnly = true;
            this.m_txtCerPhone.Size = new System.Drawing.Size(111, 23);
            this.m_txtCerPhone.TabIndex = 9;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(659, 19);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(63, 14);
            this.label66.TabIndex = 8;
            this.label66.Text = "联系电话";
            // 
            // m_txtCerBirthDay
            // 
            this.m_txtCerBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCerBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerBirthDay.Location = new System.Drawing.Point(551, 14);
            this.m_txtCerBirthDay.Name = "m_txtCerBirthDay";
            this.m_txtCerBirthDay.ReadOnly = true;
            this.m_txtCerBirthDay.Size = new System.Drawing.Size(100, 23);
            this.m_txtCerBirthDay.TabIndex = 7;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(488, 19);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(63, 14);
            this.label67.TabIndex = 6;
            this.label67.Text = "出生日期";
            // 
            // m_txtCerInhabitantSex
            // 
            this.m_txtCerInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCerInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerInhabitantSex.Location = new System.Drawing.Point(395, 14);
            this.m_txtCerInhabitantSex.Name = "m_txtCerInhabitantSex";
            this.m_txtCerInhabitantSex.ReadOnly = true;
            this.m_txtCerInhabitantSex.Size = new System.Drawing.Size(83, 23);
            this.m_txtCerInhabitantSex.TabIndex = 5;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(360, 19);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(35, 14);
            this.label68.TabIndex = 4;
            this.label68.Text = "性别";
            // 
            // m_txtCerInhabitantName
            // 
            this.m_txtCerInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCerInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerInhabitantName.Location = new System.Drawing.Point(258, 14);
            this.m_txtCerInhabitantName.Name = "m_txtCerInhabitantName";
            this.m_txtCerInhabitantName.ReadOnly = true;
            this.m_txtCerInhabitantName.Size = new System.Drawing.Size(94, 23);
            this.m_txtCerInhabitantName.TabIndex = 3;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(223, 19);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(35, 14);
            this.label69.TabIndex = 2;
            this.label69.Text = "姓名";
            // 
            // m_txtCerInhabitantID
            // 
            this.m_txtCerInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtCerInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCerInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtCerInhabitantID.Name = "m_txtCerInhabitantID";
            this.m_txtCerInhabitantID.ReadOnly = true;
            this.m_txtCerInhabitantID.Size = new System.Drawing.Size(134, 23);
            this.m_txtCerInhabitantID.TabIndex = 1;
            this.m_txtCerInhabitantID.DoubleClick += new System.EventHandler(this.m_txtCerInhabitantID_DoubleClick);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(3, 19);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(77, 14);
            this.label70.TabIndex = 0;
            this.label70.Text = "居民档案号";
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.m_dtpCerStart);
            this.groupBox10.Controls.Add(this.m_txtCerType);
            this.groupBox10.Controls.Add(this.label41);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Location = new System.Drawing.Point(3, 99);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(850, 45);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            // 
            // m_dtpCerStart
            // 
            this.m_dtpCerStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCerStart.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCerStart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCerStart.Location = new System.Drawing.Point(121, 16);
            this.m_dtpCerStart.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthChinese;
            this.m_dtpCerStart.Mask = "0000年";
            this.m_dtpCerStart.Name = "m_dtpCerStart";
            this.m_dtpCerStart.Size = new System.Drawing.Size(66, 23);
            this.m_dtpCerStart.TabIndex = 0;
            this.m_dtpCerStart.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtCerType
            // 
            this.m_txtCerType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCerType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE;
            this.m_txtCerType.Location = new System.Drawing.Point(258, 16);
            this.m_txtCerType.m_blnFocuseShow = true;
            this.m_txtCerType.m_blnIsReGetData = false;
            this.m_txtCerType.m_blnPagination = false;
            this.m_txtCerType.m_BlnSendTabSelectOK = true;
            this.m_txtCerType.m_dtbDataSourse = null;
            this.m_txtCerType.m_intDelayTime = 100;
            this.m_txtCerType.m_intPageRows = 10;
            this.m_txtCerType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtCerType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCerType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtCerType.m_strSaveField = "dictseqid_chr";
            this.m_txtCerType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtCerType.m_strSQL = null;
            this.m_txtCerType.Name = "m_txtCerType";
            this.m_txtCerType.Size = new System.Drawing.Size(146, 23);
            this.m_txtCerType.TabIndex = 1;
            this.m_txtCerType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCerType_GetListDataSource);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(223, 21);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(35, 14);
            this.label41.TabIndex = 2;
            this.label41.Text = "类型";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(16, 21);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(105, 14);
            this.label42.TabIndex = 0;
            this.label42.Text = "脑血管病史始于";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage4.Controls.Add(this.tabControl3);
            this.tabPage4.Controls.Add(this.groupBox18);
            this.tabPage4.Controls.Add(this.m_gboCHDBaseInfo);
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(855, 554);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "冠心病系统管理";
            // 
            // tabControl3
            // 
            this.tabControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl3.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl3.Controls.Add(this.tabPage16);
            this.tabControl3.Controls.Add(this.tabPage17);
            this.tabControl3.Location = new System.Drawing.Point(3, 144);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(852, 407);
            this.tabControl3.TabIndex = 77;
            // 
            // tabPage16
            // 
            this.tabPage16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage16.Controls.Add(this.groupBox19);
            this.tabPage16.Location = new System.Drawing.Point(4, 26);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(844, 377);
            this.tabPage16.TabIndex = 0;
            this.tabPage16.Text = "问题描述";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.m_dtpCHDQuesDate);
            this.groupBox19.Controls.Add(this.m_dgvCHDQuestion);
            this.groupBox19.Controls.Add(this.m_txtCHDPlan);
            this.groupBox19.Controls.Add(this.m_txtCHDEvaluate);
            this.groupBox19.Controls.Add(this.m_txtCHDImpersonalityInfo);
            this.groupBox19.Controls.Add(this.m_txtCHDSubjectiveInfo);
            this.groupBox19.Controls.Add(this.label98);
            this.groupBox19.Controls.Add(this.label99);
            this.groupBox19.Controls.Add(this.label100);
            this.groupBox19.Controls.Add(this.label101);
            this.groupBox19.Controls.Add(this.m_txtCHDMainQues);
            this.groupBox19.Controls.Add(this.label102);
            this.groupBox19.Controls.Add(this.label103);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox19.Location = new System.Drawing.Point(3, 3);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(838, 373);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "问题描述";
            // 
            // m_dtpCHDQuesDate
            // 
            this.m_dtpCHDQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHDQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHDQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHDQuesDate.Location = new System.Drawing.Point(70, 30);
            this.m_dtpCHDQuesDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDayChinese;
            this.m_dtpCHDQuesDate.Mask = "0000年90月90日";
            this.m_dtpCHDQuesDate.Name = "m_dtpCHDQuesDate";
            this.m_dtpCHDQuesDate.Size = new System.Drawing.Size(127, 23);
            this.m_dtpCHDQuesDate.TabIndex = 0;
            this.m_dtpCHDQuesDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dgvCHDQuestion
            // 
            this.m_dgvCHDQuestion.AllowUserToAddRows = false;
            this.m_dgvCHDQuestion.AllowUserToDeleteRows = false;
            this.m_dgvCHDQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCHDQuestion.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvCHDQuestion.ColumnHeadersHeight = 28;
            this.m_dgvCHDQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCHDQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCHDInhabitantId,
            this.m_colCHDDesDate,
            this.m_colCHDMainQuestion,
            this.m_colCHDS,
            this.m_colCHDO,
            this.m_colCHDA,
            this.m_colCHDP});
            this.m_dgvCHDQuestion.Location = new System.Drawing.Point(0, 138);
            this.m_dgvCHDQuestion.MultiSelect = false;
            this.m_dgvCHDQuestion.Name = "m_dgvCHDQuestion";
            this.m_dgvCHDQuestion.ReadOnly = true;
            this.m_dgvCHDQuestion.RowHeadersVisible = false;
            this.m_dgvCHDQuestion.RowHeadersWidth = 10;
            this.m_dgvCHDQuestion.RowTemplate.Height = 23;
            this.m_dgvCHDQuestion.Size = new System.Drawing.Size(838, 232);
            this.m_dgvCHDQuestion.TabIndex = 12;
            // 
            // m_colCHDInhabitantId
            // 
            this.m_colCHDInhabitantId.HeaderText = "居民健康档案号";
            this.m_colCHDInhabitantId.Name = "m_colCHDInhabitantId";
            this.m_colCHDInhabitantId.ReadOnly = true;
            this.m_colCHDInhabitantId.Width = 120;
            // 
            // m_colCHDDesDate
            // 
            this.m_colCHDDesDate.HeaderText = "日期";
            this.m_colCHDDesDate.Name = "m_colCHDDesDate";
            this.m_colCHDDesDate.ReadOnly = true;
            this.m_colCHDDesDate.Width = 90;
            // 
            // m_colCHDMainQuestion
            // 
            this.m_colCHDMainQuestion.HeaderText = "主要健康问题";
            this.m_colCHDMainQuestion.Name = "m_colCHDMainQuestion";
            this.m_colCHDMainQuestion.ReadOnly = true;
            this.m_colCHDMainQuestion.Width = 120;
            // 
            // m_colCHDS
            // 
            this.m_colCHDS.HeaderText = "S";
            this.m_colCHDS.Name = "m_colCHDS";
            this.m_colCHDS.ReadOnly = true;
            this.m_colCHDS.Width = 120;
            // 
            // m_colCHDO
            // 
            this.m_colCHDO.HeaderText = "O";
            this.m_colCHDO.Name = "m_colCHDO";
            this.m_colCHDO.ReadOnly = true;
            this.m_colCHDO.Width = 120;
            // 
            // m_colCHDA
            // 
            this.m_colCHDA.HeaderText = "A";
            this.m_colCHDA.Name = "m_colCHDA";
            this.m_colCHDA.ReadOnly = true;
            this.m_colCHDA.Width = 120;
            // 
            // m_colCHDP
            // 
            this.m_colCHDP.HeaderText = "P";
            this.m_colCHDP.Name = "m_colCHDP";
            this.m_colCHDP.ReadOnly = true;
            this.m_colCHDP.Width = 120;
            // 
            // m_txtCHDPlan
            // 
            this.m_txtCHDPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDPlan.Location = new System.Drawing.Point(599, 77);
            this.m_txtCHDPlan.Multiline = true;
            this.m_txtCHDPlan.Name = "m_txtCHDPlan";
            this.m_txtCHDPlan.Size = new System.Drawing.Size(221, 55);
            this.m_txtCHDPlan.TabIndex = 5;
            // 
            // m_txtCHDEvaluate
            // 
            this.m_txtCHDEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDEvaluate.Location = new System.Drawing.Point(599, 14);
            this.m_txtCHDEvaluate.Multiline = true;
            this.m_txtCHDEvaluate.Name = "m_txtCHDEvaluate";
            this.m_txtCHDEvaluate.Size = new System.Drawing.Size(221, 55);
            this.m_txtCHDEvaluate.TabIndex = 4;
            // 
            // m_txtCHDImpersonalityInfo
            // 
            this.m_txtCHDImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
            this.m_txtCHDImpersonalityInfo.Multiline = true;
            this.m_txtCHDImpersonalityInfo.Name = "m_txtCHDImpersonalityInfo";
            this.m_txtCHDImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtCHDImpersonalityInfo.TabIndex = 3;
            // 
            // m_txtCHDSubjectiveInfo
            // 
            this.m_txtCHDSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
            this.m_txtCHDSubjectiveInfo.Multiline = true;
            this.m_txtCHDSubjectiveInfo.Name = "m_txtCHDSubjectiveInfo";
            this.m_txtCHDSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtCHDSubjectiveInfo.TabIndex = 2;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(547, 81);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(56, 14);
            this.label98.TabIndex = 7;
            this.label98.Text = "P(计划)";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(547, 18);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(56, 14);
            this.label99.TabIndex = 6;
            this.label99.Text = "A(评估)";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(224, 81);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(84, 14);
            this.label100.TabIndex = 5;
            this.label100.Text = "O(客观资料)";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(225, 17);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(84, 14);
            this.label101.TabIndex = 4;
            this.label101.Text = "S(主观资料)";
            // 
            // m_txtCHDMainQues
            // 
            this.m_txtCHDMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDMainQues.Location = new System.Drawing.Point(70, 84);
            this.m_txtCHDMainQues.Name = "m_txtCHDMainQues";
            this.m_txtCHDMainQues.Size = new System.Drawing.Size(127, 23);
            this.m_txtCHDMainQues.TabIndex = 1;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(19, 67);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(105, 14);
            this.label102.TabIndex = 2;
            this.label102.Text = "主要健康问题：";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(19, 35);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(56, 14);
            this.label103.TabIndex = 0;
            this.label103.Text = "*日期：";
            // 
            // tabPage17
            // 
            this.tabPage17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage17.Controls.Add(this.groupBox20);
            this.tabPage17.Location = new System.Drawing.Point(4, 26);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(844, 377);
            this.tabPage17.TabIndex = 1;
            this.tabPage17.Text = "冠心病病情流程表";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.m_dgvCHDFlow);
            this.groupBox20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox20.ForeColor = System.Drawing.Color.Red;
            this.groupBox20.Location = new System.Drawing.Point(3, 3);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(838, 373);
            this.groupBox20.TabIndex = 1;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "冠心病病情流程表(双击下面的列表便可以进入编辑界面)";
            // 
            // m_dgvCHDFlow
            // 
            this.m_dgvCHDFlow.AllowUserToAddRows = false;
            this.m_dgvCHDFlow.AllowUserToDeleteRows = false;
            this.m_dgvCHDFlow.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvCHDFlow.ColumnHeadersHeight = 28;
            this.m_dgvCHDFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCHDFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCHDCheckedDate,
            this.m_colCHDSymptom,
            this.m_colCHDWeight,
            this.m_colCHDStature,
            this.m_colCHDWeightindex,
            this.m_colCHDBloodPinch,
            this.m_colCHDExtend,
            this.m_colCHDHeart,
            this.m_colCHDLung,
            this.m_colCHDCardiogram,
            this.m_colCHDCheckedOther,
            this.m_colCHDOther,
            this.m_colCHDTreament,
            this.m_colCHDInstruct,
            this.m_colCHDDoctor});
            this.m_dgvCHDFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCHDFlow.Location = new System.Drawing.Point(3, 17);
            this.m_dgvCHDFlow.MultiSelect = false;
            this.m_dgvCHDFlow.Name = "m_dgvCHDFlow";
            this.m_dgvCHDFlow.ReadOnly = true;
            this.m_dgvCHDFlow.RowHeadersVisible = false;
            this.m_dgvCHDFlow.RowHeadersWidth = 15;
            this.m_dgvCHDFlow.RowTemplate.Height = 23;
            this.m_dgvCHDFlow.Size = new System.Drawing.Size(832, 353);
            this.m_dgvCHDFlow.TabIndex = 0;
            // 
            // m_colCHDCheckedDate
            // 
            this.m_colCHDCheckedDate.HeaderText = "检查日期";
            this.m_colCHDCheckedDate.Name = "m_colCHDCheckedDate";
            this.m_colCHDCheckedDate.ReadOnly = true;
            // 
            // m_colCHDSymptom
            // 
            this.m_colCHDSymptom.HeaderText = "症状";
            this.m_colCHDSymptom.Name = "m_colCHDSymptom";
            this.m_colCHDSymptom.ReadOnly = true;
            // 
            // m_colCHDWeight
            // 
            this.m_colCHDWeight.HeaderText = "体重";
            this.m_colCHDWeight.Name = "m_colCHDWeight";
            this.m_colCHDWeight.ReadOnly = true;
            // 
            // m_colCHDStature
            // 
            this.m_colCHDStature.HeaderText = "身高";
            this.m_colCHDStature.Name = "m_colCHDStature";
            this.m_colCHDStature.ReadOnly = true;
            // 
            // m_colCHDWeightindex
            // 
            this.m_colCHDWeightindex.HeaderText = "体重指数";
            this.m_colCHDWeightindex.Name = "m_colCHDWeightindex";
            this.m_colCHDWeightindex.ReadOnly = true;
            // 
            // m_colCHDBloodPinch
            // 
            this.m_colCHDBloodPinch.HeaderText = "收缩压";
            this.m_colCHDBloodPinch.Name = "m_colCHDBloodPinch";
            this.m_colCHDBloodPinch.ReadOnly = true;
            // 
            // m_colCHDExtend
            // 
            this.m_colCHDExtend.HeaderText = "舒张压";
            this.m_colCHDExtend.Name = "m_colCHDExtend";
            this.m_colCHDExtend.ReadOnly = true;
            // 
            // m_colCHDHeart
            // 
            this.m_colCHDHeart.HeaderText = "心";
            this.m_colCHDHeart.Name = "m_colCHDHeart";
            this.m_colCHDHeart.ReadOnly = true;
            // 
            // m_colCHDLung
            // 
            this.m_colCHDLung.HeaderText = "肺";
            this.m_colCHDLung.Name = "m_colCHDLung";
            this.m_colCHDLung.ReadOnly = true;
            // 
            // m_colCHDCardiogram
            // 
            this.m_colCHDCardiogram.HeaderText = "心电图";
            this.m_colCHDCardiogram.Name = "m_colCHDCardiogram";
            this.m_colCHDCardiogram.ReadOnly = true;
            // 
            // m_colCHDCheckedOther
            // 
            this.m_colCHDCheckedOther.HeaderText = "(化验检查)其他";
            this.m_colCHDCheckedOther.Name = "m_colCHDCheckedOther";
            this.m_colCHDCheckedOther.ReadOnly = true;
            this.m_colCHDCheckedOther.Width = 110;
            // 
            // m_colCHDOther
            // 
            this.m_colCHDOther.HeaderText = "其他";
            this.m_colCHDOther.Name = "m_colCHDOther";
            this.m_colCHDOther.ReadOnly = true;
            // 
            // m_colCHDTreament
            // 
            this.m_colCHDTreament.HeaderText = "治疗措施";
            this.m_colCHDTreament.Name = "m_colCHDTreament";
            this.m_colCHDTreament.ReadOnly = true;
            // 
            // m_colCHDInstruct
            // 
            this.m_colCHDInstruct.HeaderText = "健康指导";
            this.m_colCHDInstruct.Name = "m_colCHDInstruct";
            this.m_colCHDInstruct.ReadOnly = true;
            // 
            // m_colCHDDoctor
            // 
            this.m_colCHDDoctor.HeaderText = "责任医生";
            this.m_colCHDDoctor.Name = "m_colCHDDoctor";
            this.m_colCHDDoctor.ReadOnly = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox18.Controls.Add(this.m_dtpCHDStartTime);
            this.groupBox18.Controls.Add(this.m_txtCHDType);
            this.groupBox18.Controls.Add(this.label96);
            this.groupBox18.Controls.Add(this.label97);
            this.groupBox18.Location = new System.Drawing.Point(3, 99);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(850, 45);
            this.groupBox18.TabIndex = 76;
            this.groupBox18.TabStop = false;
            // 
            // m_dtpCHDStartTime
            // 
            this.m_dtpCHDStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHDStartTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHDStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHDStartTime.Location = new System.Drawing.Point(119, 16);
            this.m_dtpCHDStartTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthChinese;
            this.m_dtpCHDStartTime.Mask = "0000年";
            this.m_dtpCHDStartTime.Name = "m_dtpCHDStartTime";
            this.m_dtpCHDStartTime.Size = new System.Drawing.Size(66, 23);
            this.m_dtpCHDStartTime.TabIndex = 0;
            this.m_dtpCHDStartTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtCHDType
            // 
            this.m_txtCHDType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LIKE;
            this.m_txtCHDType.Location = new System.Drawing.Point(258, 15);
            this.m_txtCHDType.m_blnFocuseShow = true;
            this.m_txtCHDType.m_blnIsReGetData = false;
            this.m_txtCHDType.m_blnPagination = false;
            this.m_txtCHDType.m_BlnSendTabSelectOK = true;
            this.m_txtCHDType.m_dtbDataSourse = null;
            this.m_txtCHDType.m_intDelayTime = 100;
            this.m_txtCHDType.m_intPageRows = 10;
            this.m_txtCHDType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtCHDType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtCHDType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtCHDType.m_strSaveField = "dictseqid_chr";
            this.m_txtCHDType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtCHDType.m_strSQL = null;
            this.m_txtCHDType.Name = "m_txtCHDType";
            this.m_txtCHDType.Size = new System.Drawing.Size(146, 23);
            this.m_txtCHDType.TabIndex = 1;
            this.m_txtCHDType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCHDType_GetListDataSource);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(223, 21);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(35, 14);
            this.label96.TabIndex = 2;
            this.label96.Text = "类型";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(16, 21);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(105, 14);
            this.label97.TabIndex = 0;
            this.label97.Text = "冠心病病史始于";
            // 
            // m_gboCHDBaseInfo
            // 
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDHomeAddress);
            this.m_gboCHDBaseInfo.Controls.Add(this.label90);
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDPhone);
            this.m_gboCHDBaseInfo.Controls.Add(this.label91);
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDBirthDay);
            this.m_gboCHDBaseInfo.Controls.Add(this.label92);
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDInhabitantSex);
            this.m_gboCHDBaseInfo.Controls.Add(this.label93);
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDInhabitantName);
            this.m_gboCHDBaseInfo.Controls.Add(this.label94);
            this.m_gboCHDBaseInfo.Controls.Add(this.m_txtCHDInhabitantID);
            this.m_gboCHDBaseInfo.Controls.Add(this.label95);
            this.m_gboCHDBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboCHDBaseInfo.Name = "m_gboCHDBaseInfo";
            this.m_gboCHDBaseInfo.Size = new System.Drawing.Size(850, 80);
            this.m_gboCHDBaseInfo.TabIndex = 75;
            this.m_gboCHDBaseInfo.TabStop = false;
            // 
            // m_txtCHDHomeAddress
            // 
            this.m_txtCHDHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHDHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDHomeAddress.Location = new System.Drawing.Point(81, 47);
            this.m_txtCHDHomeAddress.Name = "m_txtCHDHomeAddress";
            this.m_txtCHDHomeAddress.ReadOnly = true;
            this.m_txtCHDHomeAddress.Size = new System.Drawing.Size(762, 23);
            this.m_txtCHDHomeAddress.TabIndex = 11;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(10, 52);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(70, 14);
            this.label90.TabIndex = 10;
            this.label90.Text = "家庭地址:";
            // 
            // m_txtCHDPhone
            // 
            this.m_txtCHDPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHDPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtCHDPhone.Name = "m_txtCHDPhone";
            this.m_txtCHDPhone.ReadOnly = true;
            this.m_txtCHDPhone.Size = new System.Drawing.Size(120, 23);
            this.m_txtCHDPhone.TabIndex = 9;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(659, 19);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(63, 14);
            this.label91.TabIndex = 8;
            this.label91.Text = "联系电话";
            // 
            // m_txtCHDBirthDay
            // 
            this.m_txtCHDBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHDBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDBirthDay.Location = new System.Drawing.Point(555, 14);
            this.m_txtCHDBirthDay.Name = "m_txtCHDBirthDay";
            this.m_txtCHDBirthDay.ReadOnly = true;
            this.m_txtCHDBirthDay.Size = new System.Drawing.Size(100, 23);
            this.m_txtCHDBirthDay.TabIndex = 7;
        }
    }
}
