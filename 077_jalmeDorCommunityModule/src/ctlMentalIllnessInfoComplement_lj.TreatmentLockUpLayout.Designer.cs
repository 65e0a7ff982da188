namespace jalmeDor.CommunityModule
{
    partial class ctlMentalIllnessInfoComplement_lj
    {
        private void InitializeComponentPart5()
        {
            cbo_JZHjalriria.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_JZHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZHjalriria.ListBackColor = System.Drawing.Color.White;
            this.cbo_JZHjalriria.ListForeColor = System.Drawing.Color.Black;
            this.cbo_JZHjalriria.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_JZHjalriria.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_JZHjalriria.Location = new System.Drawing.Point(84, 287);
            this.cbo_JZHjalriria.m_BlnEnableItemEventMenu = true;
            this.cbo_JZHjalriria.MaxLength = 50;
            this.cbo_JZHjalriria.Name = "cbo_JZHjalriria";
            this.cbo_JZHjalriria.SelectedIndex = -1;
            this.cbo_JZHjalriria.SelectedItem = null;
            this.cbo_JZHjalriria.SelectionStart = 0;
            this.cbo_JZHjalriria.Size = new System.Drawing.Size(292, 23);
            this.cbo_JZHjalriria.TabIndex = 6;
            this.cbo_JZHjalriria.TextBackColor = System.Drawing.Color.White;
            this.cbo_JZHjalriria.TextForeColor = System.Drawing.Color.Black;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(451, 291);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(105, 14);
            this.label86.TabIndex = 135;
            this.label86.Text = "就诊医院病历号";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(18, 291);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(63, 14);
            this.label85.TabIndex = 133;
            this.label85.Text = "就诊医院";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(18, 153);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(63, 14);
            this.label84.TabIndex = 134;
            this.label84.Text = "暴力行为";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(396, 124);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(35, 14);
            this.label83.TabIndex = 137;
            this.label83.Text = "病情";
            // 
            // panel18
            // 
            panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel18.Controls.Add(this.rdb_GSQK_GSYJC);
            panel18.Controls.Add(rdb_GSQK_GS);
            panel18.Controls.Add(rdb_GSQK_WGS);
            panel18.Location = new System.Drawing.Point(84, 87);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(281, 26);
            panel18.TabIndex = 2;
            // 
            // rdb_GSQK_GSYJC
            // 
            this.rdb_GSQK_GSYJC.AutoSize = true;
            this.rdb_GSQK_GSYJC.Location = new System.Drawing.Point(149, 3);
            this.rdb_GSQK_GSYJC.Name = "rdb_GSQK_GSYJC";
            this.rdb_GSQK_GSYJC.Size = new System.Drawing.Size(95, 18);
            this.rdb_GSQK_GSYJC.TabIndex = 2;
            this.rdb_GSQK_GSYJC.TabStop = true;
            this.rdb_GSQK_GSYJC.Text = "关锁已解除";
            this.rdb_GSQK_GSYJC.UseVisualStyleBackColor = true;
            // 
            // rdb_GSQK_GS
            // 
            rdb_GSQK_GS.AutoSize = true;
            rdb_GSQK_GS.Location = new System.Drawing.Point(75, 3);
            rdb_GSQK_GS.Name = "rdb_GSQK_GS";
            rdb_GSQK_GS.Size = new System.Drawing.Size(53, 18);
            rdb_GSQK_GS.TabIndex = 1;
            rdb_GSQK_GS.TabStop = true;
            rdb_GSQK_GS.Text = "关锁";
            rdb_GSQK_GS.UseVisualStyleBackColor = true;
            // 
            // rdb_GSQK_WGS
            // 
            rdb_GSQK_WGS.AutoSize = true;
            rdb_GSQK_WGS.Location = new System.Drawing.Point(10, 3);
            rdb_GSQK_WGS.Name = "rdb_GSQK_WGS";
            rdb_GSQK_WGS.Size = new System.Drawing.Size(67, 18);
            rdb_GSQK_WGS.TabIndex = 0;
            rdb_GSQK_WGS.TabStop = true;
            rdb_GSQK_WGS.Text = "无关锁";
            rdb_GSQK_WGS.UseVisualStyleBackColor = true;
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(18, 92);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(63, 14);
            label72.TabIndex = 131;
            label72.Text = "关锁情况";
            // 
            // AddInfoFour
            // 
            this.AddInfoFour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.AddInfoFour.Controls.Add(this.panel43);
            this.AddInfoFour.Location = new System.Drawing.Point(4, 23);
            this.AddInfoFour.Name = "AddInfoFour";
            this.AddInfoFour.Size = new System.Drawing.Size(867, 434);
            this.AddInfoFour.TabIndex = 3;
            this.AddInfoFour.Text = "第四页";
            this.AddInfoFour.UseVisualStyleBackColor = true;
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.White;
            this.panel43.Controls.Add(this.label92);
            this.panel43.Controls.Add(this.panel26);
            this.panel43.Controls.Add(this.panel27);
            this.panel43.Controls.Add(this.label93);
            this.panel43.Controls.Add(this.panel28);
            this.panel43.Controls.Add(this.txt_MQBQBH);
            this.panel43.Controls.Add(this.label94);
            this.panel43.Controls.Add(this.label95);
            this.panel43.Location = new System.Drawing.Point(1, 1);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(870, 440);
            this.panel43.TabIndex = 1;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(24, 15);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(63, 14);
            this.label92.TabIndex = 244;
            this.label92.Text = "未治原因";
            // 
            // panel26
            // 
            this.panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel26.Controls.Add(this.rdb_WZYY_QT);
            this.panel26.Controls.Add(this.rdb_WZYY_YWBLFY);
            this.panel26.Controls.Add(this.rdb_WZYY_DZLWXX);
            this.panel26.Controls.Add(this.rdb_WZYY_JDBYH);
            this.panel26.Controls.Add(this.rdb_WZYY_JJBYX);
            this.panel26.Location = new System.Drawing.Point(90, 10);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(577, 28);
            this.panel26.TabIndex = 0;
            // 
            // rdb_WZYY_QT
            // 
            this.rdb_WZYY_QT.AutoSize = true;
            this.rdb_WZYY_QT.Location = new System.Drawing.Point(487, 4);
            this.rdb_WZYY_QT.Name = "rdb_WZYY_QT";
            this.rdb_WZYY_QT.Size = new System.Drawing.Size(53, 18);
            this.rdb_WZYY_QT.TabIndex = 4;
            this.rdb_WZYY_QT.TabStop = true;
            this.rdb_WZYY_QT.Text = "其它";
            this.rdb_WZYY_QT.UseVisualStyleBackColor = true;
            // 
            // rdb_WZYY_YWBLFY
            // 
            this.rdb_WZYY_YWBLFY.AutoSize = true;
            this.rdb_WZYY_YWBLFY.Location = new System.Drawing.Point(362, 4);
            this.rdb_WZYY_YWBLFY.Name = "rdb_WZYY_YWBLFY";
            this.rdb_WZYY_YWBLFY.Size = new System.Drawing.Size(109, 18);
            this.rdb_WZYY_YWBLFY.TabIndex = 3;
            this.rdb_WZYY_YWBLFY.TabStop = true;
            this.rdb_WZYY_YWBLFY.Text = "药物不良反应";
            this.rdb_WZYY_YWBLFY.UseVisualStyleBackColor = true;
            // 
            // rdb_WZYY_DZLWXX
            // 
            this.rdb_WZYY_DZLWXX.AutoSize = true;
            this.rdb_WZYY_DZLWXX.Location = new System.Drawing.Point(223, 5);
            this.rdb_WZYY_DZLWXX.Name = "rdb_WZYY_DZLWXX";
            this.rdb_WZYY_DZLWXX.Size = new System.Drawing.Size(109, 18);
            this.rdb_WZYY_DZLWXX.TabIndex = 2;
            this.rdb_WZYY_DZLWXX.TabStop = true;
            this.rdb_WZYY_DZLWXX.Text = "对治疗无信心";
            this.rdb_WZYY_DZLWXX.UseVisualStyleBackColor = true;
            // 
            // rdb_WZYY_JDBYH
            // 
            this.rdb_WZYY_JDBYH.AutoSize = true;
            this.rdb_WZYY_JDBYH.Location = new System.Drawing.Point(126, 4);
            this.rdb_WZYY_JDBYH.Name = "rdb_WZYY_JDBYH";
            this.rdb_WZYY_JDBYH.Size = new System.Drawing.Size(95, 18);
            this.rdb_WZYY_JDBYH.TabIndex = 1;
            this.rdb_WZYY_JDBYH.TabStop = true;
            this.rdb_WZYY_JDBYH.Text = "觉得病已好";
            this.rdb_WZYY_JDBYH.UseVisualStyleBackColor = true;
            // 
            // rdb_WZYY_JJBYX
            // 
            this.rdb_WZYY_JJBYX.AutoSize = true;
            this.rdb_WZYY_JJBYX.Location = new System.Drawing.Point(15, 4);
            this.rdb_WZYY_JJBYX.Name = "rdb_WZYY_JJBYX";
            this.rdb_WZYY_JJBYX.Size = new System.Drawing.Size(95, 18);
            this.rdb_WZYY_JJBYX.TabIndex = 0;
            this.rdb_WZYY_JJBYX.TabStop = true;
            this.rdb_WZYY_JJBYX.Text = "经济不允许";
            this.rdb_WZYY_JJBYX.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel27.Controls.Add(this.rdb_BCZLXG_QT);
            this.panel27.Controls.Add(this.rdb_BCZLXG_SW);
            this.panel27.Controls.Add(this.rdb_BCZLXG_JZ);
            this.panel27.Controls.Add(this.rdb_BCZLXG_WBH);
            this.panel27.Controls.Add(this.rdb_BCZLXG_HZ);
            this.panel27.Controls.Add(this.rdb_BCZLXG_QY);
            this.panel27.Location = new System.Drawing.Point(90, 43);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(577, 28);
            this.panel27.TabIndex = 1;
            // 
            // rdb_BCZLXG_QT
            // 
            this.rdb_BCZLXG_QT.AutoSize = true;
            this.rdb_BCZLXG_QT.Location = new System.Drawing.Point(487, 3);
            this.rdb_BCZLXG_QT.Name = "rdb_BCZLXG_QT";
            this.rdb_BCZLXG_QT.Size = new System.Drawing.Size(53, 18);
            this.rdb_BCZLXG_QT.TabIndex = 5;
            this.rdb_BCZLXG_QT.TabStop = true;
            this.rdb_BCZLXG_QT.Text = "其它";
            this.rdb_BCZLXG_QT.UseVisualStyleBackColor = true;
            // 
            // rdb_BCZLXG_SW
            // 
            this.rdb_BCZLXG_SW.AutoSize = true;
            this.rdb_BCZLXG_SW.Location = new System.Drawing.Point(362, 6);
            this.rdb_BCZLXG_SW.Name = "rdb_BCZLXG_SW";
            this.rdb_BCZLXG_SW.Size = new System.Drawing.Size(53, 18);
            this.rdb_BCZLXG_SW.TabIndex = 4;
            this.rdb_BCZLXG_SW.TabStop = true;
            this.rdb_BCZLXG_SW.Text = "死亡";
            this.rdb_BCZLXG_SW.UseVisualStyleBackColor = true;
            // 
            // rdb_BCZLXG_JZ
            // 
            this.rdb_BCZLXG_JZ.AutoSize = true;
            this.rdb_BCZLXG_JZ.Location = new System.Drawing.Point(296, 6);
            this.rdb_BCZLXG_JZ.Name = "rdb_BCZLXG_JZ";
            this.rdb_BCZLXG_JZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_BCZLXG_JZ.TabIndex = 3;
            this.rdb_BCZLXG_JZ.TabStop = true;
            this.rdb_BCZLXG_JZ.Text = "加重";
            this.rdb_BCZLXG_JZ.UseVisualStyleBackColor = true;
            // 
            // rdb_BCZLXG_WBH
            // 
            this.rdb_BCZLXG_WBH.AutoSize = true;
            this.rdb_BCZLXG_WBH.Location = new System.Drawing.Point(223, 6);
            this.rdb_BCZLXG_WBH.Name = "rdb_BCZLXG_WBH";
            this.rdb_BCZLXG_WBH.Size = new System.Drawing.Size(67, 18);
            this.rdb_BCZLXG_WBH.TabIndex = 2;
            this.rdb_BCZLXG_WBH.TabStop = true;
            this.rdb_BCZLXG_WBH.Text = "无变化";
            this.rdb_BCZLXG_WBH.UseVisualStyleBackColor = true;
            // 
            // rdb_BCZLXG_HZ
            // 
            this.rdb_BCZLXG_HZ.AutoSize = true;
            this.rdb_BCZLXG_HZ.Location = new System.Drawing.Point(126, 3);
            this.rdb_BCZLXG_HZ.Name = "rdb_BCZLXG_HZ";
            this.rdb_BCZLXG_HZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_BCZLXG_HZ.TabIndex = 1;
            this.rdb_BCZLXG_HZ.TabStop = true;
            this.rdb_BCZLXG_HZ.Text = "好转";
            this.rdb_BCZLXG_HZ.UseVisualStyleBackColor = true;
            // 
            // rdb_BCZLXG_QY
            // 
            this.rdb_BCZLXG_QY.AutoSize = true;
            this.rdb_BCZLXG_QY.Location = new System.Drawing.Point(15, 4);
            this.rdb_BCZLXG_QY.Name = "rdb_BCZLXG_QY";
            this.rdb_BCZLXG_QY.Size = new System.Drawing.Size(53, 18);
            this.rdb_BCZLXG_QY.TabIndex = 0;
            this.rdb_BCZLXG_QY.TabStop = true;
            this.rdb_BCZLXG_QY.Text = "痊愈";
            this.rdb_BCZLXG_QY.UseVisualStyleBackColor = true;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(24, 50);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(63, 14);
            this.label93.TabIndex = 240;
            this.label93.Text = "治疗效果";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.White;
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.panel37);
            this.panel28.Controls.Add(this.label103);
            this.panel28.Controls.Add(this.cbo_MQGJXW);
            this.panel28.Controls.Add(this.panel42);
            this.panel28.Controls.Add(this.label102);
            this.panel28.Controls.Add(this.label100);
            this.panel28.Controls.Add(this.panel41);
            this.panel28.Controls.Add(this.label101);
            this.panel28.Controls.Add(this.label98);
            this.panel28.Controls.Add(this.panel40);
            this.panel28.Controls.Add(this.panel38);
            this.panel28.Controls.Add(this.label99);
            this.panel28.Controls.Add(this.panel39);
            this.panel28.Location = new System.Drawing.Point(89, 76);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(746, 171);
            this.panel28.TabIndex = 2;
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.rdb_MQGJXW_QTN);
            this.panel37.Controls.Add(this.rdb_MQGJXW_QTY);
            this.panel37.Location = new System.Drawing.Point(204, 141);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(152, 23);
            this.panel37.TabIndex = 5;
            // 
            // rdb_MQGJXW_QTN
            // 
            this.rdb_MQGJXW_QTN.AutoSize = true;
            this.rdb_MQGJXW_QTN.Location = new System.Drawing.Point(19, 4);
            this.rdb_MQGJXW_QTN.Name = "rdb_MQGJXW_QTN";
            this.rdb_MQGJXW_QTN.Size = new System.Drawing.Size(39, 18);
            this.rdb_MQGJXW_QTN.TabIndex = 0;
            this.rdb_MQGJXW_QTN.TabStop = true;
            this.rdb_MQGJXW_QTN.Text = "否";
            this.rdb_MQGJXW_QTN.UseVisualStyleBackColor = true;
            // 
            // rdb_MQGJXW_QTY
            // 
            this.rdb_MQGJXW_QTY.AutoSize = true;
            this.rdb_MQGJXW_QTY.Location = new System.Drawing.Point(89, 3);
            this.rdb_MQGJXW_QTY.Name = "rdb_MQGJXW_QTY";
            this.rdb_MQGJXW_QTY.Size = new System.Drawing.Size(39, 18);
            this.rdb_MQGJXW_QTY.TabIndex = 1;
            this.rdb_MQGJXW_QTY.TabStop = true;
            this.rdb_MQGJXW_QTY.Text = "是";
            this.rdb_MQGJXW_QTY.UseVisualStyleBackColor = true;
            this.rdb_MQGJXW_QTY.CheckedChanged += new System.EventHandler(this.rdb_MQGJXW_QTY_CheckedChanged);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(11, 145);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(189, 14);
            this.label103.TabIndex = 239;
            this.label103.Text = "其它  （   请   指  明  ）";
            // 
            // cbo_MQGJXW
            // 
            cbo_MQGJXW.AccessibleDescription = "";
            cbo_MQGJXW.BorderColor = System.Drawing.Color.Black;
            cbo_MQGJXW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_MQGJXW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_MQGJXW.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_MQGJXW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_MQGJXW.Enabled = false;
            cbo_MQGJXW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_MQGJXW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_MQGJXW.ListBackColor = System.Drawing.Color.White;
            this.cbo_MQGJXW.ListForeColor = System.Drawing.Color.Black;
            this.cbo_MQGJXW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_MQGJXW.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_MQGJXW.Location = new System.Drawing.Point(362, 141);
            this.cbo_MQGJXW.m_BlnEnableItemEventMenu = true;
            this.cbo_MQGJXW.MaxLength = 50;
            this.cbo_MQGJXW.Name = "cbo_MQGJXW";
            this.cbo_MQGJXW.SelectedIndex = -1;
            this.cbo_MQGJXW.SelectedItem = null;
            this.cbo_MQGJXW.SelectionStart = 0;
            this.cbo_MQGJXW.Size = new System.Drawing.Size(369, 23);
            this.cbo_MQGJXW.TabIndex = 6;
            this.cbo_MQGJXW.TextBackColor = System.Drawing.Color.White;
            this.cbo_MQGJXW.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.rdb_QFSHZCXT_N);
            this.panel42.Controls.Add(this.rdb_QFSHZCXT_Y);
            this.panel42.Location = new System.Drawing.Point(204, 114);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(154, 23);
            this.panel42.TabIndex = 4;
            // 
            // rdb_QFSHZCXT_N
            // 
            this.rdb_QFSHZCXT_N.AutoSize = true;
            this.rdb_QFSHZCXT_N.Location = new System.Drawing.Point(19, 3);
            this.rdb_QFSHZCXT_N.Name = "rdb_QFSHZCXT_N";
            this.rdb_QFSHZCXT_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_QFSHZCXT_N.TabIndex = 0;
            this.rdb_QFSHZCXT_N.TabStop = true;
            this.rdb_QFSHZCXT_N.Text = "否";
            this.rdb_QFSHZCXT_N.UseVisualStyleBackColor = true;
            // 
            // rdb_QFSHZCXT_Y
            // 
            this.rdb_QFSHZCXT_Y.AutoSize = true;
            this.rdb_QFSHZCXT_Y.Location = new System.Drawing.Point(89, 5);
            this.rdb_QFSHZCXT_Y.Name = "rdb_QFSHZCXT_Y";
            this.rdb_QFSHZCXT_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_QFSHZCXT_Y.TabIndex = 1;
            this.rdb_QFSHZCXT_Y.TabStop = true;
            this.rdb_QFSHZCXT_Y.Text = "是";
            this.rdb_QFSHZCXT_Y.UseVisualStyleBackColor = true;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(12, 118);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(182, 14);
            this.label102.TabIndex = 239;
            this.label102.Text = "缺乏 较好的社 会支持 系统";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(11, 63);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(189, 14);
            this.label100.TabIndex = 239;
            this.label100.Text = "有明显   的社会  心理 刺激";
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.rdb_YWJJLY_N);
            this.panel41.Controls.Add(this.rdb_YWJJLY_Y);
            this.panel41.Location = new System.Drawing.Point(204, 87);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(154, 23);
            this.panel41.TabIndex = 3;
            // 
            // rdb_YWJJLY_N
            // 
            this.rdb_YWJJLY_N.AutoSize = true;
            this.rdb_YWJJLY_N.Location = new System.Drawing.Point(19, 2);
            this.rdb_YWJJLY_N.Name = "rdb_YWJJLY_N";
            this.rdb_YWJJLY_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_YWJJLY_N.TabIndex = 0;
            this.rdb_YWJJLY_N.TabStop = true;
            this.rdb_YWJJLY_N.Text = "否";
            this.rdb_YWJJLY_N.UseVisualStyleBackColor = true;
            // 
            // rdb_YWJJLY_Y
            // 
            this.rdb_YWJJLY_Y.AutoSize = true;
            this.rdb_YWJJLY_Y.Location = new System.Drawing.Point(89, 4);
            this.rdb_YWJJLY_Y.Name = "rdb_YWJJLY_Y";
            this.rdb_YWJJLY_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_YWJJLY_Y.TabIndex = 1;
            this.rdb_YWJJLY_Y.TabStop = true;
            this.rdb_YWJJLY_Y.Text = "是";
            this.rdb_YWJJLY_Y.UseVisualStyleBackColor = true;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(11, 91);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(182, 14);
            this.label101.TabIndex = 239;
            this.label101.Text = "有药   物  、酒精    滥用";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(12, 10);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(441, 14);
            this.label98.TabIndex = 239;
            this.label98.Text = "有明显的与被害有关的幻觉、妄想、猜疑、激越、兴奋等精神病性症状";
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.rdb_SHXLCJ_N);
            this.panel40.Controls.Add(this.rdb_SHXLCJ_Y);
            this.panel40.Location = new System.Drawing.Point(204, 60);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(154, 23);
            this.panel40.TabIndex = 2;
            // 
            // rdb_SHXLCJ_N
            // 
            this.rdb_SHXLCJ_N.AutoSize = true;
            this.rdb_SHXLCJ_N.Location = new System.Drawing.Point(19, 5);
            this.rdb_SHXLCJ_N.Name = "rdb_SHXLCJ_N";
            this.rdb_SHXLCJ_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_SHXLCJ_N.TabIndex = 0;
            this.rdb_SHXLCJ_N.TabStop = true;
            this.rdb_SHXLCJ_N.Text = "否";
            this.rdb_SHXLCJ_N.UseVisualStyleBackColor = true;
            // 
            // rdb_SHXLCJ_Y
            // 
            this.rdb_SHXLCJ_Y.AutoSize = true;
            this.rdb_SHXLCJ_Y.Location = new System.Drawing.Point(89, 2);
            this.rdb_SHXLCJ_Y.Name = "rdb_SHXLCJ_Y";
            this.rdb_SHXLCJ_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_SHXLCJ_Y.TabIndex = 1;
            this.rdb_SHXLCJ_Y.TabStop = true;
            this.rdb_SHXLCJ_Y.Text = "是";
            this.rdb_SHXLCJ_Y.UseVisualStyleBackColor = true;
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.rdb_YBHHJD_N);
            this.panel38.Controls.Add(this.rdb_YBHHJD_Y);
            this.panel38.Location = new System.Drawing.Point(461, 6);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(115, 23);
            this.panel38.TabIndex = 0;
            // 
            // rdb_YBHHJD_N
            // 
            this.rdb_YBHHJD_N.AutoSize = true;
            this.rdb_YBHHJD_N.Location = new System.Drawing.Point(26, 2);
            this.rdb_YBHHJD_N.Name = "rdb_YBHHJD_N";
            this.rdb_YBHHJD_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_YBHHJD_N.TabIndex = 0;
            this.rdb_YBHHJD_N.TabStop = true;
            this.rdb_YBHHJD_N.Text = "否";
            this.rdb_YBHHJD_N.UseVisualStyleBackColor = true;
            // 
            // rdb_YBHHJD_Y
            // 
            this.rdb_YBHHJD_Y.AutoSize = true;
            this.rdb_YBHHJD_Y.Location = new System.Drawing.Point(73, 2);
            this.rdb_YBHHJD_Y.Name = "rdb_YBHHJD_Y";
            this.rdb_YBHHJD_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_YBHHJD_Y.TabIndex = 1;
            this.rdb_YBHHJD_Y.TabStop = true;
            this.rdb_YBHHJD_Y.Text = "是";
            this.rdb_YBHHJD_Y.UseVisualStyleBackColor = true;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(11, 37);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(189, 14);
            this.label99.TabIndex = 239;
            this.label99.Text = "有攻击性、威胁性语言或行为";
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.rdb_YGJWXYYXW_N);
            this.panel39.Controls.Add(this.rdb_YGJWXYYXW_Y);
            this.panel39.Location = new System.Drawing.Point(204, 33);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(154, 23);
            this.panel39.TabIndex = 1;
            // 
            // rdb_YGJWXYYXW_N
            // 
            this.rdb_YGJWXYYXW_N.AutoSize = true;
            this.rdb_YGJWXYYXW_N.Location = new System.Drawing.Point(19, 3);
            this.rdb_YGJWXYYXW_N.Name = "rdb_YGJWXYYXW_N";
            this.rdb_YGJWXYYXW_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_YGJWXYYXW_N.TabIndex = 0;
            this.rdb_YGJWXYYXW_N.TabStop = true;
            this.rdb_YGJWXYYXW_N.Text = "否";
            this.rdb_YGJWXYYXW_N.UseVisualStyleBackColor = true;
            // 
            // rdb_YGJWXYYXW_Y
            // 
            this.rdb_YGJWXYYXW_Y.AutoSize = true;
            this.rdb_YGJWXYYXW_Y.Location = new System.Drawing.Point(89, 2);
            this.rdb_YGJWXYYXW_Y.Name = "rdb_YGJWXYYXW_Y";
            this.rdb_YGJWXYYXW_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_YGJWXYYXW_Y.TabIndex = 1;
            this.rdb_YGJWXYYXW_Y.TabStop = true;
            this.rdb_YGJWXYYXW_Y.Text = "是";
            this.rdb_YGJWXYYXW_Y.UseVisualStyleBackColor = true;
            // 
            // txt_MQBQBH
            // 
            this.txt_MQBQBH.Location = new System.Drawing.Point(90, 252);
            this.txt_MQBQBH.MaxLength = 150;
            this.txt_MQBQBH.Multiline = true;
            this.txt_MQBQBH.Name = "txt_MQBQBH";
            this.txt_MQBQBH.Size = new System.Drawing.Size(747, 152);
            this.txt_MQBQBH.TabIndex = 3;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(12, 87);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(77, 56);
            this.label94.TabIndex = 238;
            this.label94.Text = "目前攻击行\r\n为相关情况\r\n（重性监护\r\n对象必填）";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(24, 259);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(63, 42);
            this.label95.TabIndex = 242;
            this.label95.Text = "目前病情\r\n变化和治\r\n疗情况\r\n";
            // 
            // illnessVisit
            // 
            this.illnessVisit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.illnessVisit.Controls.Add(this.panel44);
            this.illnessVisit.Location = new System.Drawing.Point(4, 23);
            this.illnessVisit.Name = "illnessVisit";
            this.illnessVisit.Size = new System.Drawing.Size(867, 459);
            this.illnessVisit.TabIndex = 4;
            this.illnessVisit.Text = "病情随访和治疗资料";
            this.illnessVisit.UseVisualStyleBackColor = true;
            // 
            // panel44
            // 
            this.panel44.BackColor = System.Drawing.Color.White;
            this.panel44.Controls.Add(this.label35);
            this.panel44.Controls.Add(this.cboVisitRecordHistory);
            this.panel44.Controls.Add(this.txt_BQSF_ZLYW);
            this.panel44.Controls.Add(this.txtLV_VisitDoctor);
            this.panel44.Controls.Add(this.panel47);
            this.panel44.Controls.Add(this.panel49);
            this.panel44.Controls.Add(this.panel51);
            this.panel44.Controls.Add(this.panel52);
            this.panel44.Controls.Add(this.panel50);
            this.panel44.Controls.Add(this.panel48);
            this.panel44.Controls.Add(this.panel46);
            this.panel44.Controls.Add(this.cbo_BQSF_ZSha);
            this.panel44.Controls.Add(this.cbo_BQSF_ZShang);
            this.panel44.Controls.Add(this.cbo_BQSF_ZHuo);
            this.panel44.Controls.Add(this.cbo_BQSF_ZShi);
            this.panel44.Controls.Add(this.cbo_BQSF_BL);
            this.panel44.Controls.Add(this.panel45);
            this.panel44.Controls.Add(this.label124);
            this.panel44.Controls.Add(this.label123);
            this.panel44.Controls.Add(this.label122);
            this.panel44.Controls.Add(this.label121);
            this.panel44.Controls.Add(this.label120);
            this.panel44.Controls.Add(this.label119);
            this.panel44.Controls.Add(this.label118);
            this.panel44.Controls.Add(this.label117);
            this.panel44.Controls.Add(this.label113);
            this.panel44.Controls.Add(this.label115);
            this.panel44.Controls.Add(this.label116);
            this.panel44.Controls.Add(this.label110);
            this.panel44.Controls.Add(this.label114);
            this.panel44.Controls.Add(this.label107);
            this.panel44.Controls.Add(this.label112);
            this.panel44.Controls.Add(this.label109);
            this.panel44.Controls.Add(this.label106);
            this.panel44.Controls.Add(this.label111);
            this.panel44.Controls.Add(this.label108);
            this.panel44.Controls.Add(this.label105);
            this.panel44.Controls.Add(this.label104);
            this.panel44.Controls.Add(this.tim_BQSF_SFDate);
            this.panel44.Location = new System.Drawing.Point(0, 1);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(870, 466);
            this.panel44.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(606, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(91, 14);
            this.label35.TabIndex = 439;
            this.label35.Text = "历次随访记录";
            // 
            // cboVisitRecordHistory
            // 
            this.cboVisitRecordHistory.BackColor = System.Drawing.Color.White;
            this.cboVisitRecordHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisitRecordHistory.FormattingEnabled = true;
            this.cboVisitRecordHistory.Location = new System.Drawing.Point(698, 14);
            this.cboVisitRecordHistory.Name = "cboVisitRecordHistory";
            this.cboVisitRecordHistory.Size = new System.Drawing.Size(144, 22);
            this.cboVisitRecordHistory.TabIndex = 16;
            this.cboVisitRecordHistory.SelectedIndexChanged += new System.EventHandler(this.cboVisitRecordHistory_SelectedIndexChanged);
            // 
            // txt_BQSF_ZLYW
            // 
            this.txt_BQSF_ZLYW.Location = new System.Drawing.Point(93, 361);
            this.txt_BQSF_ZLYW.MaxLength = 200;
            this.txt_BQSF_ZLYW.Multiline = true;
            this.txt_BQSF_ZLYW.Name = "txt_BQSF_ZLYW";
            this.txt_BQSF_ZLYW.Size = new System.Drawing.Size(749, 59);
            this.txt_BQSF_ZLYW.TabIndex = 14;
            // 
            // txtLV_VisitDoctor
            // 
            this.txtLV_VisitDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLV_VisitDoctor.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Anywhere;
            this.txtLV_VisitDoctor.Location = new System.Drawing.Point(93, 425);
            this.txtLV_VisitDoctor.m_blnFocuseShow = true;
            this.txtLV_VisitDoctor.m_blnIsReGetData = false;
            this.txtLV_VisitDoctor.m_blnPagination = true;
            this.txtLV_VisitDoctor.m_BlnSendTabSelectOK = true;
            this.txtLV_VisitDoctor.m_dtbDataSourse = null;
            this.txtLV_VisitDoctor.m_intDelayTime = 100;
            this.txtLV_VisitDoctor.m_intPageRows = 10;
            this.txtLV_VisitDoctor.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.txtLV_VisitDoctor.m_listViewSize = new System.Drawing.Point(220, 110);
            this.txtLV_VisitDoctor.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.txtLV_VisitDoctor.m_strSaveField = "empid_chr";
            this.txtLV_VisitDoctor.m_strShowField = "lastname_vchr";
            this.txtLV_VisitDoctor.m_strSQL = null;
            this.txtLV_VisitDoctor.Name = "txtLV_VisitDoctor";
            this.txtLV_VisitDoctor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLV_VisitDoctor.Size = new System.Drawing.Size(163, 23);
            this.txtLV_VisitDoctor.TabIndex = 15;
            this.txtLV_VisitDoctor.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.txtLV_VisitDoctor_GetListDataSource);
            // 
            // panel47
            // 
            this.panel47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel47.Controls.Add(this.rdb_BQSFWZYY_QT);
            this.panel47.Controls.Add(this.rdb_BQSFWZYY_JDBYH);
            this.panel47.Controls.Add(this.rdb_BQSFWZYY_DZLWXX);
            this.panel47.Controls.Add(this.rdb_BQSFWZYY_JJTJBYX);
            this.panel47.Controls.Add(this.rdb_BQSFWZYY_YWBLFY);
            this.panel47.Location = new System.Drawing.Point(93, 149);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(546, 38);
            this.panel47.TabIndex = 8;
            // 
            // rdb_BQSFWZYY_QT
            // 
            this.rdb_BQSFWZYY_QT.AutoSize = true;
            this.rdb_BQSFWZYY_QT.Location = new System.Drawing.Point(492, 9);
            this.rdb_BQSFWZYY_QT.Name = "rdb_BQSFWZYY_QT";
            this.rdb_BQSFWZYY_QT.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFWZYY_QT.TabIndex = 4;
            this.rdb_BQSFWZYY_QT.TabStop = true;
            this.rdb_BQSFWZYY_QT.Text = "其它";
            this.rdb_BQSFWZYY_QT.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFWZYY_JDBYH
            // 
            this.rdb_BQSFWZYY_JDBYH.AutoSize = true;
            this.rdb_BQSFWZYY_JDBYH.Location = new System.Drawing.Point(129, 9);
            this.rdb_BQSFWZYY_JDBYH.Name = "rdb_BQSFWZYY_JDBYH";
            this.rdb_BQSFWZYY_JDBYH.Size = new System.Drawing.Size(95, 18);
            this.rdb_BQSFWZYY_JDBYH.TabIndex = 1;
            this.rdb_BQSFWZYY_JDBYH.TabStop = true;
            this.rdb_BQSFWZYY_JDBYH.Text = "觉得病已好";
            this.rdb_BQSFWZYY_JDBYH.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFWZYY_DZLWXX
            // 
            this.rdb_BQSFWZYY_DZLWXX.AutoSize = true;
            this.rdb_BQSFWZYY_DZLWXX.Location = new System.Drawing.Point(226, 9);
            this.rdb_BQSFWZYY_DZLWXX.Name = "rdb_BQSFWZYY_DZLWXX";
            this.rdb_BQSFWZYY_DZLWXX.Size = new System.Drawing.Size(109, 18);
            this.rdb_BQSFWZYY_DZLWXX.TabIndex = 2;
            this.rdb_BQSFWZYY_DZLWXX.TabStop = true;
            this.rdb_BQSFWZYY_DZLWXX.Text = "对治疗无信心";
            this.rdb_BQSFWZYY_DZLWXX.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFWZYY_JJTJBYX
            // 
            this.rdb_BQSFWZYY_JJTJBYX.AutoSize = true;
            this.rdb_BQSFWZYY_JJTJBYX.Location = new System.Drawing.Point(5, 9);
            this.rdb_BQSFWZYY_JJTJBYX.Name = "rdb_BQSFWZYY_JJTJBYX";
            this.rdb_BQSFWZYY_JJTJBYX.Size = new System.Drawing.Size(123, 18);
            this.rdb_BQSFWZYY_JJTJBYX.TabIndex = 0;
            this.rdb_BQSFWZYY_JJTJBYX.TabStop = true;
            this.rdb_BQSFWZYY_JJTJBYX.Text = "经济条件不允许";
            this.rdb_BQSFWZYY_JJTJBYX.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFWZYY_YWBLFY
            // 
            this.rdb_BQSFWZYY_YWBLFY.AutoSize = true;
            this.rdb_BQSFWZYY_YWBLFY.Location = new System.Drawing.Point(358, 9);
            this.rdb_BQSFWZYY_YWBLFY.Name = "rdb_BQSFWZYY_YWBLFY";
            this.rdb_BQSFWZYY_YWBLFY.Size = new System.Drawing.Size(109, 18);
            this.rdb_BQSFWZYY_YWBLFY.TabIndex = 3;
            this.rdb_BQSFWZYY_YWBLFY.TabStop = true;
            this.rdb_BQSFWZYY_YWBLFY.Text = "药物不良反应";
            this.rdb_BQSFWZYY_YWBLFY.UseVisualStyleBackColor = true;
            // 
            // panel49
            // 
            this.panel49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_ZXFY);
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_AZTF);
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_TRGYZJF);
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_DTJ);
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_ZSGY);
            this.panel49.Controls.Add(this.rdb_BQSFFYFS_QZGY);
            this.panel49.Location = new System.Drawing.Point(93, 221);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(574, 32);
            this.panel49.TabIndex = 10;
            // 
            // rdb_BQSFFYFS_ZXFY
            // 
            this.rdb_BQSFFYFS_ZXFY.AutoSize = true;
            this.rdb_BQSFFYFS_ZXFY.Location = new System.Drawing.Point(5, 5);
            this.rdb_BQSFFYFS_ZXFY.Name = "rdb_BQSFFYFS_ZXFY";
            this.rdb_BQSFFYFS_ZXFY.Size = new System.Drawing.Size(81, 18);
            this.rdb_BQSFFYFS_ZXFY.TabIndex = 0;
            this.rdb_BQSFFYFS_ZXFY.TabStop = true;
            this.rdb_BQSFFYFS_ZXFY.Text = "自行服药";
            this.rdb_BQSFFYFS_ZXFY.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFYFS_AZTF
            // 
            this.rdb_BQSFFYFS_AZTF.AutoSize = true;
            this.rdb_BQSFFYFS_AZTF.Location = new System.Drawing.Point(317, 5);
            this.rdb_BQSFFYFS_AZTF.Name = "rdb_BQSFFYFS_AZTF";
            this.rdb_BQSFFYFS_AZTF.Size = new System.Drawing.Size(81, 18);
            this.rdb_BQSFFYFS_AZTF.TabIndex = 3;
            this.rdb_BQSFFYFS_AZTF.TabStop = true;
            this.rdb_BQSFFYFS_AZTF.Text = "暗中投放";
            this.rdb_BQSFFYFS_AZTF.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFYFS_TRGYZJF
            // 
            this.rdb_BQSFFYFS_TRGYZJF.AutoSize = true;
            this.rdb_BQSFFYFS_TRGYZJF.Location = new System.Drawing.Point(95, 5);
            this.rdb_BQSFFYFS_TRGYZJF.Name = "rdb_BQSFFYFS_TRGYZJF";
            this.rdb_BQSFFYFS_TRGYZJF.Size = new System.Drawing.Size(123, 18);
            this.rdb_BQSFFYFS_TRGYZJF.TabIndex = 1;
            this.rdb_BQSFFYFS_TRGYZJF.TabStop = true;
            this.rdb_BQSFFYFS_TRGYZJF.Text = "他人给药自己服";
            this.rdb_BQSFFYFS_TRGYZJF.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFYFS_DTJ
            // 
            this.rdb_BQSFFYFS_DTJ.AutoSize = true;
            this.rdb_BQSFFYFS_DTJ.Location = new System.Drawing.Point(497, 5);
            this.rdb_BQSFFYFS_DTJ.Name = "rdb_BQSFFYFS_DTJ";
            this.rdb_BQSFFYFS_DTJ.Size = new System.Drawing.Size(67, 18);
            this.rdb_BQSFFYFS_DTJ.TabIndex = 5;
            this.rdb_BQSFFYFS_DTJ.TabStop = true;
            this.rdb_BQSFFYFS_DTJ.Text = "多途径";
            this.rdb_BQSFFYFS_DTJ.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFYFS_ZSGY
            // 
            this.rdb_BQSFFYFS_ZSGY.AutoSize = true;
            this.rdb_BQSFFYFS_ZSGY.Location = new System.Drawing.Point(401, 5);
            this.rdb_BQSFFYFS_ZSGY.Name = "rdb_BQSFFYFS_ZSGY";
            this.rdb_BQSFFYFS_ZSGY.Size = new System.Drawing.Size(81, 18);
            this.rdb_BQSFFYFS_ZSGY.TabIndex = 4;
            this.rdb_BQSFFYFS_ZSGY.TabStop = true;
            this.rdb_BQSFFYFS_ZSGY.Text = "注射给药";
            this.rdb_BQSFFYFS_ZSGY.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFYFS_QZGY
            // 
            this.rdb_BQSFFYFS_QZGY.AutoSize = true;
            this.rdb_BQSFFYFS_QZGY.Location = new System.Drawing.Point(225, 5);
            this.rdb_BQSFFYFS_QZGY.Name = "rdb_BQSFFYFS_QZGY";
            this.rdb_BQSFFYFS_QZGY.Size = new System.Drawing.Size(81, 18);
            this.rdb_BQSFFYFS_QZGY.TabIndex = 2;
            this.rdb_BQSFFYFS_QZGY.TabStop = true;
            this.rdb_BQSFFYFS_QZGY.Text = "强制给药";
            this.rdb_BQSFFYFS_QZGY.UseVisualStyleBackColor = true;
            // 
            // panel51
            // 
            this.panel51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel51.Controls.Add(this.rdb_BQSFBLFY_N);
            this.panel51.Controls.Add(this.rdb_BQSFBLFY_Y);
            this.panel51.Controls.Add(this.cbo_BQSF_Y);
            this.panel51.Location = new System.Drawing.Point(93, 290);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(574, 33);
            this.panel51.TabIndex = 12;
            // 
            // rdb_BQSFBLFY_N
            // 
            this.rdb_BQSFBLFY_N.AutoSize = true;
            this.rdb_BQSFBLFY_N.Location = new System.Drawing.Point(5, 6);
            this.rdb_BQSFBLFY_N.Name = "rdb_BQSFBLFY_N";
            this.rdb_BQSFBLFY_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_BQSFBLFY_N.TabIndex = 0;
            this.rdb_BQSFBLFY_N.TabStop = true;
            this.rdb_BQSFBLFY_N.Text = "无";
            this.rdb_BQSFBLFY_N.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFBLFY_Y
            // 
            this.rdb_BQSFBLFY_Y.AutoSize = true;
            this.rdb_BQSFBLFY_Y.Location = new System.Drawing.Point(69, 6);
            this.rdb_BQSFBLFY_Y.Name = "rdb_BQSFBLFY_Y";
            this.rdb_BQSFBLFY_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_BQSFBLFY_Y.TabIndex = 1;
            this.rdb_BQSFBLFY_Y.TabStop = true;
            this.rdb_BQSFBLFY_Y.Text = "有";
            this.rdb_BQSFBLFY_Y.UseVisualStyleBackColor = true;
            this.rdb_BQSFBLFY_Y.CheckedChanged += new System.EventHandler(this.rdb_BQSFBLFY_Y_CheckedChanged);
            // 
            // cbo_BQSF_Y
            // 
            cbo_BQSF_Y.AccessibleDescription = "";
            cbo_BQSF_Y.BorderColor = System.Drawing.Color.Black;
            cbo_BQSF_Y.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_BQSF_Y.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_BQSF_Y.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_BQSF_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_BQSF_Y.Enabled = false;
            cbo_BQSF_Y.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_BQSF_Y.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_Y.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_Y.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_Y.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_Y.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_Y.Location = new System.Drawing.Point(127, 4);
            this.cbo_BQSF_Y.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_Y.MaxLength = 200;
            this.cbo_BQSF_Y.Name = "cbo_BQSF_Y";
            this.cbo_BQSF_Y.SelectedIndex = -1;
            this.cbo_BQSF_Y.SelectedItem = null;
            this.cbo_BQSF_Y.SelectionStart = 0;
            this.cbo_BQSF_Y.Size = new System.Drawing.Size(442, 23);
            this.cbo_BQSF_Y.TabIndex = 2;
            this.cbo_BQSF_Y.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_Y.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel52
            // 
            this.panel52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel52.Controls.Add(this.rdb_BQSFBQBH_EH);
            this.panel52.Controls.Add(this.rdb_BQSFBQBH_YZWBH);
            this.panel52.Controls.Add(this.rdb_BQSFBQBH_HZ);
            this.panel52.Controls.Add(this.rdb_BQSFBQBH_WDWBH);
            this.panel52.Location = new System.Drawing.Point(93, 327);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(404, 31);
            this.panel52.TabIndex = 13;
            // 
            // rdb_BQSFBQBH_EH
            // 
            this.rdb_BQSFBQBH_EH.AutoSize = true;
            this.rdb_BQSFBQBH_EH.Location = new System.Drawing.Point(5, 5);
            this.rdb_BQSFBQBH_EH.Name = "rdb_BQSFBQBH_EH";
            this.rdb_BQSFBQBH_EH.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFBQBH_EH.TabIndex = 0;
            this.rdb_BQSFBQBH_EH.TabStop = true;
            this.rdb_BQSFBQBH_EH.Text = "恶化";
            this.rdb_BQSFBQBH_EH.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFBQBH_YZWBH
            // 
            this.rdb_BQSFBQBH_YZWBH.AutoSize = true;
            this.rdb_BQSFBQBH_YZWBH.Location = new System.Drawing.Point(67, 3);
            this.rdb_BQSFBQBH_YZWBH.Name = "rdb_BQSFBQBH_YZWBH";
            this.rdb_BQSFBQBH_YZWBH.Size = new System.Drawing.Size(95, 18);
            this.rdb_BQSFBQBH_YZWBH.TabIndex = 1;
            this.rdb_BQSFBQBH_YZWBH.TabStop = true;
            this.rdb_BQSFBQBH_YZWBH.Text = "严重无变化";
            this.rdb_BQSFBQBH_YZWBH.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFBQBH_HZ
            // 
            this.rdb_BQSFBQBH_HZ.AutoSize = true;
            this.rdb_BQSFBQBH_HZ.Location = new System.Drawing.Point(317, 5);
            this.rdb_BQSFBQBH_HZ.Name = "rdb_BQSFBQBH_HZ";
            this.rdb_BQSFBQBH_HZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFBQBH_HZ.TabIndex = 3;
            this.rdb_BQSFBQBH_HZ.TabStop = true;
            this.rdb_BQSFBQBH_HZ.Text = "好转";
            this.rdb_BQSFBQBH_HZ.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFBQBH_WDWBH
            // 
            this.rdb_BQSFBQBH_WDWBH.AutoSize = true;
            this.rdb_BQSFBQBH_WDWBH.Location = new System.Drawing.Point(225, 5);
            this.rdb_BQSFBQBH_WDWBH.Name = "rdb_BQSFBQBH_WDWBH";
            this.rdb_BQSFBQBH_WDWBH.Size = new System.Drawing.Size(95, 18);
            this.rdb_BQSFBQBH_WDWBH.TabIndex = 2;
            this.rdb_BQSFBQBH_WDWBH.TabStop = true;
            this.rdb_BQSFBQBH_WDWBH.Text = "稳定无变化";
            this.rdb_BQSFBQBH_WDWBH.UseVisualStyleBackColor = true;
            // 
            // panel50
            // 
            this.panel50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel50.Controls.Add(this.rdb_BQSFFY_LX);
            this.panel50.Controls.Add(this.rdb_BQSFFY_JD);
            this.panel50.Controls.Add(this.rdb_BQSFFY_WF);
            this.panel50.Location = new System.Drawing.Point(93, 257);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(190, 29);
            this.panel50.TabIndex = 11;
            // 
            // rdb_BQSFFY_LX
            // 
            this.rdb_BQSFFY_LX.AutoSize = true;
            this.rdb_BQSFFY_LX.Location = new System.Drawing.Point(5, 5);
            this.rdb_BQSFFY_LX.Name = "rdb_BQSFFY_LX";
            this.rdb_BQSFFY_LX.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFFY_LX.TabIndex = 0;
            this.rdb_BQSFFY_LX.TabStop = true;
            this.rdb_BQSFFY_LX.Text = "连续";
            this.rdb_BQSFFY_LX.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFY_JD
            // 
            this.rdb_BQSFFY_JD.AutoSize = true;
            this.rdb_BQSFFY_JD.Location = new System.Drawing.Point(70, 3);
            this.rdb_BQSFFY_JD.Name = "rdb_BQSFFY_JD";
            this.rdb_BQSFFY_JD.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFFY_JD.TabIndex = 1;
            this.rdb_BQSFFY_JD.TabStop = true;
            this.rdb_BQSFFY_JD.Text = "间断";
            this.rdb_BQSFFY_JD.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFFY_WF
            // 
            this.rdb_BQSFFY_WF.AutoSize = true;
            this.rdb_BQSFFY_WF.Location = new System.Drawing.Point(129, 5);
            this.rdb_BQSFFY_WF.Name = "rdb_BQSFFY_WF";
            this.rdb_BQSFFY_WF.Size = new System.Drawing.Size(53, 18);
            this.rdb_BQSFFY_WF.TabIndex = 2;
            this.rdb_BQSFFY_WF.TabStop = true;
            this.rdb_BQSFFY_WF.Text = "未服";
            this.rdb_BQSFFY_WF.UseVisualStyleBackColor = true;
            // 
            // panel48
            // 
            this.panel48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel48.Controls.Add(this.rdb_BQSFYCX_H);
            this.panel48.Controls.Add(this.rdb_BQSFYCX_Z);
            this.panel48.Controls.Add(this.rdb_BQSFYCX_C);
            this.panel48.Location = new System.Drawing.Point(93, 191);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(190, 26);
            this.panel48.TabIndex = 9;
            // 
            // rdb_BQSFYCX_H
            // 
            this.rdb_BQSFYCX_H.AutoSize = true;
            this.rdb_BQSFYCX_H.Location = new System.Drawing.Point(5, 3);
            this.rdb_BQSFYCX_H.Name = "rdb_BQSFYCX_H";
            this.rdb_BQSFYCX_H.Size = new System.Drawing.Size(39, 18);
            this.rdb_BQSFYCX_H.TabIndex = 0;
            this.rdb_BQSFYCX_H.TabStop = true;
            this.rdb_BQSFYCX_H.Text = "好";
            this.rdb_BQSFYCX_H.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFYCX_Z
            // 
            this.rdb_BQSFYCX_Z.AutoSize = true;
            this.rdb_BQSFYCX_Z.Location = new System.Drawing.Point(69, 3);
            this.rdb_BQSFYCX_Z.Name = "rdb_BQSFYCX_Z";
            this.rdb_BQSFYCX_Z.Size = new System.Drawing.Size(39, 18);
            this.rdb_BQSFYCX_Z.TabIndex = 1;
            this.rdb_BQSFYCX_Z.TabStop = true;
            this.rdb_BQSFYCX_Z.Text = "中";
            this.rdb_BQSFYCX_Z.UseVisualStyleBackColor = true;
            // 
            // rdb_BQSFYCX_C
            // 
            this.rdb_BQSFYCX_C.AutoSize = true;
            this.rdb_BQSFYCX_C.Location = new System.Drawing.Point(129, 5);
            this.rdb_BQSFYCX_C.Name = "rdb_BQSFYCX_C";
            this.rdb_BQSFYCX_C.Size = new System.Drawing.Size(39, 18);
            this.rdb_BQSFYCX_C.TabIndex = 2;
            this.rdb_BQSFYCX_C.TabStop = true;
            this.rdb_BQSFYCX_C.Text = "差";
            this.rdb_BQSFYCX_C.UseVisualStyleBackColor = true;
            // 
            // panel46
            // 
            this.panel46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel46.Controls.Add(this.rdb_JSZLFS_WZ);
            this.panel46.Controls.Add(this.rdb_JSZLFS_MZ);
            this.panel46.Controls.Add(this.rdb_JSZLFS_ZGYW);
            this.panel46.Controls.Add(this.rdb_JSZLFS_ZY);
            this.panel46.Controls.Add(this.rdb_JSZLFS_SQZL);
            this.panel46.Location = new System.Drawing.Point(93, 115);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(382, 29);
            this.panel46.TabIndex = 7;
            // 
            // rdb_JSZLFS_WZ
            // 
            this.rdb_JSZLFS_WZ.AutoSize = true;
            this.rdb_JSZLFS_WZ.Location = new System.Drawing.Point(317, 5);
            this.rdb_JSZLFS_WZ.Name = "rdb_JSZLFS_WZ";
            this.rdb_JSZLFS_WZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_JSZLFS_WZ.TabIndex = 4;
            this.rdb_JSZLFS_WZ.TabStop = true;
            this.rdb_JSZLFS_WZ.Text = "未治";
            this.rdb_JSZLFS_WZ.UseVisualStyleBackColor = true;
            // 
            // rdb_JSZLFS_MZ
            // 
            this.rdb_JSZLFS_MZ.AutoSize = true;
            this.rdb_JSZLFS_MZ.Location = new System.Drawing.Point(5, 5);
            this.rdb_JSZLFS_MZ.Name = "rdb_JSZLFS_MZ";
            this.rdb_JSZLFS_MZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_JSZLFS_MZ.TabIndex = 0;
            this.rdb_JSZLFS_MZ.TabStop = true;
            this.rdb_JSZLFS_MZ.Text = "门诊";
            this.rdb_JSZLFS_MZ.UseVisualStyleBackColor = true;
            // 
            // rdb_JSZLFS_ZGYW
            // 
            this.rdb_JSZLFS_ZGYW.AutoSize = true;
            this.rdb_JSZLFS_ZGYW.Location = new System.Drawing.Point(225, 5);
            this.rdb_JSZLFS_ZGYW.Name = "rdb_JSZLFS_ZGYW";
            this.rdb_JSZLFS_ZGYW.Size = new System.Drawing.Size(81, 18);
            this.rdb_JSZLFS_ZGYW.TabIndex = 3;
            this.rdb_JSZLFS_ZGYW.TabStop = true;
            this.rdb_JSZLFS_ZGYW.Text = "自购药物";
            this.rdb_JSZLFS_ZGYW.UseVisualStyleBackColor = true;
            // 
            // rdb_JSZLFS_ZY
            // 
            this.rdb_JSZLFS_ZY.AutoSize = true;
            this.rdb_JSZLFS_ZY.Location = new System.Drawing.Point(69, 5);
            this.rdb_JSZLFS_ZY.Name = "rdb_JSZLFS_ZY";
            this.rdb_JSZLFS_ZY.Size = new System.Drawing.Size(53, 18);
            this.rdb_JSZLFS_ZY.TabIndex = 1;
            this.rdb_JSZLFS_ZY.TabStop = true;
            this.rdb_JSZLFS_ZY.Text = "住院";
            this.rdb_JSZLFS_ZY.UseVisualStyleBackColor = true;
            // 
            // rdb_JSZLFS_SQZL
            // 
            this.rdb_JSZLFS_SQZL.AutoSize = true;
            this.rdb_JSZLFS_SQZL.Location = new System.Drawing.Point(128, 6);
            this.rdb_JSZLFS_SQZL.Name = "rdb_JSZLFS_SQZL";
            this.rdb_JSZLFS_SQZL.Size = new System.Drawing.Size(81, 18);
            this.rdb_JSZLFS_SQZL.TabIndex = 2;
            this.rdb_JSZLFS_SQZL.TabStop = true;
            this.rdb_JSZLFS_SQZL.Text = "社区治疗";
            this.rdb_JSZLFS_SQZL.UseVisualStyleBackColor = true;
            // 
            // cbo_BQSF_ZSha
            // 
            cbo_BQSF_ZSha.AccessibleDescription = "";
            cbo_BQSF_ZSha.BorderColor = System.Drawing.Color.Black;
            cbo_BQSF_ZSha.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_BQSF_ZSha.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_BQSF_ZSha.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_BQSF_ZSha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_BQSF_ZSha.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_BQSF_ZSha.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_ZSha.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZSha.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_ZSha.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_ZSha.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZSha.Location = new System.Drawing.Point(599, 86);
            this.cbo_BQSF_ZSha.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_ZSha.MaxLength = 200;
            this.cbo_BQSF_ZSha.Name = "cbo_BQSF_ZSha";
            this.cbo_BQSF_ZSha.SelectedIndex = -1;
            this.cbo_BQSF_ZSha.SelectedItem = null;
            this.cbo_BQSF_ZSha.SelectionStart = 0;
            this.cbo_BQSF_ZSha.Size = new System.Drawing.Size(77, 23);
            this.cbo_BQSF_ZSha.TabIndex = 5;
            this.cbo_BQSF_ZSha.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZSha.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_BQSF_ZShang
            // 
            cbo_BQSF_ZShang.AccessibleDescription = "";
            cbo_BQSF_ZShang.BorderColor = System.Drawing.Color.Black;
            cbo_BQSF_ZShang.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_BQSF_ZShang.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_BQSF_ZShang.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_BQSF_ZShang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_BQSF_ZShang.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_BQSF_ZShang.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_ZShang.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShang.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_ZShang.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_ZShang.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShang.Location = new System.Drawing.Point(748, 86);
            this.cbo_BQSF_ZShang.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_ZShang.MaxLength = 200;
            this.cbo_BQSF_ZShang.Name = "cbo_BQSF_ZShang";
            this.cbo_BQSF_ZShang.SelectedIndex = -1;
            this.cbo_BQSF_ZShang.SelectedItem = null;
            this.cbo_BQSF_ZShang.SelectionStart = 0;
            this.cbo_BQSF_ZShang.Size = new System.Drawing.Size(77, 23);
            this.cbo_BQSF_ZShang.TabIndex = 6;
            this.cbo_BQSF_ZShang.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShang.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_BQSF_ZHuo
            // 
            cbo_BQSF_ZHuo.AccessibleDescription = "";
            cbo_BQSF_ZHuo.BorderColor = System.Drawing.Color.Black;
            cbo_BQSF_ZHuo.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_BQSF_ZHuo.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_BQSF_ZHuo.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_BQSF_ZHuo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_BQSF_ZHuo.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_BQSF_ZHuo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_ZHuo.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZHuo.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_ZHuo.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_ZHuo.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZHuo.Location = new System.Drawing.Point(452, 86);
            this.cbo_BQSF_ZHuo.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_ZHuo.MaxLength = 200;
            this.cbo_BQSF_ZHuo.Name = "cbo_BQSF_ZHuo";
            this.cbo_BQSF_ZHuo.SelectedIndex = -1;
            this.cbo_BQSF_ZHuo.SelectedItem = null;
            this.cbo_BQSF_ZHuo.SelectionStart = 0;
            this.cbo_BQSF_ZHuo.Size = new System.Drawing.Size(77, 23);
            this.cbo_BQSF_ZHuo.TabIndex = 4;
            this.cbo_BQSF_ZHuo.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZHuo.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_BQSF_ZShi
            // 
            cbo_BQSF_ZShi.AccessibleDescription = "";
            cbo_BQSF_ZShi.BorderColor = System.Drawing.Color.Black;
            cbo_BQSF_ZShi.DropButtonBackColor = System.Drawing.SystemColors.Control;
            cbo_BQSF_ZShi.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            cbo_BQSF_ZShi.DropButtonForeColor = System.Drawing.Color.Black;
            cbo_BQSF_ZShi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            cbo_BQSF_ZShi.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cbo_BQSF_ZShi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        }
    }
}
