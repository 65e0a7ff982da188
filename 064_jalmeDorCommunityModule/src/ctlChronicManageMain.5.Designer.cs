namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 组件设计器生成的代码


       private void InitializeComponentPart8()
       {
           this.m_chkGXBBFZ_XLSJ.TabIndex = 2;
           this.m_chkGXBBFZ_XLSJ.Text = "心力衰竭";
           this.m_chkGXBBFZ_XLSJ.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBBFZ_XYXXK
           // 
           this.m_chkGXBBFZ_XYXXK.AutoSize = true;
           this.m_chkGXBBFZ_XYXXK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBBFZ_XYXXK.Location = new System.Drawing.Point(106, 8);
           this.m_chkGXBBFZ_XYXXK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBBFZ_XYXXK.Name = "m_chkGXBBFZ_XYXXK";
           this.m_chkGXBBFZ_XYXXK.Size = new System.Drawing.Size(95, 24);
           this.m_chkGXBBFZ_XYXXK.TabIndex = 1;
           this.m_chkGXBBFZ_XYXXK.Text = "心源性休克";
           this.m_chkGXBBFZ_XYXXK.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBBFZ_XLSC
           // 
           this.m_chkGXBBFZ_XLSC.AutoSize = true;
           this.m_chkGXBBFZ_XLSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBBFZ_XLSC.Location = new System.Drawing.Point(7, 8);
           this.m_chkGXBBFZ_XLSC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBBFZ_XLSC.Name = "m_chkGXBBFZ_XLSC";
           this.m_chkGXBBFZ_XLSC.Size = new System.Drawing.Size(81, 24);
           this.m_chkGXBBFZ_XLSC.TabIndex = 0;
           this.m_chkGXBBFZ_XLSC.Text = "心律失常";
           this.m_chkGXBBFZ_XLSC.UseVisualStyleBackColor = true;
           // 
           // panel31
           // 
           this.panel31.Controls.Add(this.m_txtGXBZZ_QT);
           this.panel31.Controls.Add(this.m_chkGXBZZ_QT);
           this.panel31.Controls.Add(this.m_chkGXBZZ_FN);
           this.panel31.Controls.Add(this.m_chkGXBZZ_YSSS);
           this.panel31.Controls.Add(this.m_chkGXBZZ_ZG);
           this.panel31.Controls.Add(this.m_chkGXBZZ_HXKN);
           this.panel31.Controls.Add(this.m_chkGXBZZ_EXOT);
           this.panel31.Controls.Add(this.m_chkGXBZZ_LH);
           this.panel31.Controls.Add(this.m_chkGXBZZ_NS);
           this.panel31.Controls.Add(this.m_chkGXBZZ_XJ);
           this.panel31.Controls.Add(this.m_chkGXBZZ_XM);
           this.panel31.Controls.Add(this.m_chkGXBZZ_DQYSTT);
           this.panel31.Location = new System.Drawing.Point(69, 1);
           this.panel31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel31.Name = "panel31";
           this.panel31.Size = new System.Drawing.Size(783, 69);
           this.panel31.TabIndex = 97;
           // 
           // m_txtGXBZZ_QT
           // 
           this.m_txtGXBZZ_QT.AccessibleDescription = "冠心病患者随访记录(第一页)>>患病情况>>其他症状";
           this.m_txtGXBZZ_QT.BorderColor = System.Drawing.Color.Silver;
           this.m_txtGXBZZ_QT.DropButtonBackColor = System.Drawing.Color.White;
           this.m_txtGXBZZ_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
           this.m_txtGXBZZ_QT.DropButtonForeColor = System.Drawing.Color.Black;
           this.m_txtGXBZZ_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
           this.m_txtGXBZZ_QT.Enabled = false;
           this.m_txtGXBZZ_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5f);
           this.m_txtGXBZZ_QT.Font = new System.Drawing.Font("微软雅黑", 10.5f);
           this.m_txtGXBZZ_QT.ListBackColor = System.Drawing.Color.White;
           this.m_txtGXBZZ_QT.ListForeColor = System.Drawing.Color.Black;
           this.m_txtGXBZZ_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
           this.m_txtGXBZZ_QT.ListSelectedForeColor = System.Drawing.Color.White;
           this.m_txtGXBZZ_QT.Location = new System.Drawing.Point(271, 34);
           this.m_txtGXBZZ_QT.m_BlnEnableItemEventMenu = true;
           this.m_txtGXBZZ_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_txtGXBZZ_QT.MaxLength = 32767;
           this.m_txtGXBZZ_QT.Name = "m_txtGXBZZ_QT";
           this.m_txtGXBZZ_QT.SelectedIndex = -1;
           this.m_txtGXBZZ_QT.SelectedItem = null;
           this.m_txtGXBZZ_QT.SelectionStart = 0;
           this.m_txtGXBZZ_QT.Size = new System.Drawing.Size(504, 26);
           this.m_txtGXBZZ_QT.TabIndex = 12;
           this.m_txtGXBZZ_QT.TextBackColor = System.Drawing.Color.White;
           this.m_txtGXBZZ_QT.TextForeColor = System.Drawing.Color.Black;
           // 
           // m_chkGXBZZ_QT
           // 
           this.m_chkGXBZZ_QT.AutoSize = true;
           this.m_chkGXBZZ_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_QT.Location = new System.Drawing.Point(179, 35);
           this.m_chkGXBZZ_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_QT.Name = "m_chkGXBZZ_QT";
           this.m_chkGXBZZ_QT.Size = new System.Drawing.Size(81, 24);
           this.m_chkGXBZZ_QT.TabIndex = 11;
           this.m_chkGXBZZ_QT.Text = "其他症状";
           this.m_chkGXBZZ_QT.UseVisualStyleBackColor = true;
           this.m_chkGXBZZ_QT.CheckedChanged += new System.EventHandler(this.m_chkGXBZZ_QT_CheckedChanged);
           // 
           // m_chkGXBZZ_FN
           // 
           this.m_chkGXBZZ_FN.AutoSize = true;
           this.m_chkGXBZZ_FN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_FN.Location = new System.Drawing.Point(107, 35);
           this.m_chkGXBZZ_FN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_FN.Name = "m_chkGXBZZ_FN";
           this.m_chkGXBZZ_FN.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_FN.TabIndex = 9;
           this.m_chkGXBZZ_FN.Text = "发怒";
           this.m_chkGXBZZ_FN.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_YSSS
           // 
           this.m_chkGXBZZ_YSSS.AutoSize = true;
           this.m_chkGXBZZ_YSSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_YSSS.Location = new System.Drawing.Point(7, 35);
           this.m_chkGXBZZ_YSSS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_YSSS.Name = "m_chkGXBZZ_YSSS";
           this.m_chkGXBZZ_YSSS.Size = new System.Drawing.Size(81, 24);
           this.m_chkGXBZZ_YSSS.TabIndex = 8;
           this.m_chkGXBZZ_YSSS.Text = "意识丧失";
           this.m_chkGXBZZ_YSSS.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_ZG
           // 
           this.m_chkGXBZZ_ZG.AutoSize = true;
           this.m_chkGXBZZ_ZG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_ZG.Location = new System.Drawing.Point(679, 6);
           this.m_chkGXBZZ_ZG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_ZG.Name = "m_chkGXBZZ_ZG";
           this.m_chkGXBZZ_ZG.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_ZG.TabIndex = 7;
           this.m_chkGXBZZ_ZG.Text = "紫绀";
           this.m_chkGXBZZ_ZG.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_HXKN
           // 
           this.m_chkGXBZZ_HXKN.AutoSize = true;
           this.m_chkGXBZZ_HXKN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_HXKN.Location = new System.Drawing.Point(576, 6);
           this.m_chkGXBZZ_HXKN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_HXKN.Name = "m_chkGXBZZ_HXKN";
           this.m_chkGXBZZ_HXKN.Size = new System.Drawing.Size(81, 24);
           this.m_chkGXBZZ_HXKN.TabIndex = 6;
           this.m_chkGXBZZ_HXKN.Text = "呼吸困难";
           this.m_chkGXBZZ_HXKN.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_EXOT
           // 
           this.m_chkGXBZZ_EXOT.AutoSize = true;
           this.m_chkGXBZZ_EXOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_EXOT.Location = new System.Drawing.Point(473, 6);
           this.m_chkGXBZZ_EXOT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_EXOT.Name = "m_chkGXBZZ_EXOT";
           this.m_chkGXBZZ_EXOT.Size = new System.Drawing.Size(81, 24);
           this.m_chkGXBZZ_EXOT.TabIndex = 5;
           this.m_chkGXBZZ_EXOT.Text = "恶心呕吐";
           this.m_chkGXBZZ_EXOT.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_LH
           // 
           this.m_chkGXBZZ_LH.AutoSize = true;
           this.m_chkGXBZZ_LH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_LH.Location = new System.Drawing.Point(402, 6);
           this.m_chkGXBZZ_LH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_LH.Name = "m_chkGXBZZ_LH";
           this.m_chkGXBZZ_LH.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_LH.TabIndex = 4;
           this.m_chkGXBZZ_LH.Text = "冷汗";
           this.m_chkGXBZZ_LH.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_NS
           // 
           this.m_chkGXBZZ_NS.AutoSize = true;
           this.m_chkGXBZZ_NS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_NS.Location = new System.Drawing.Point(331, 6);
           this.m_chkGXBZZ_NS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_NS.Name = "m_chkGXBZZ_NS";
           this.m_chkGXBZZ_NS.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_NS.TabIndex = 3;
           this.m_chkGXBZZ_NS.Text = "尿少";
           this.m_chkGXBZZ_NS.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_XJ
           // 
           this.m_chkGXBZZ_XJ.AutoSize = true;
           this.m_chkGXBZZ_XJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_XJ.Location = new System.Drawing.Point(261, 6);
           this.m_chkGXBZZ_XJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_XJ.Name = "m_chkGXBZZ_XJ";
           this.m_chkGXBZZ_XJ.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_XJ.TabIndex = 2;
           this.m_chkGXBZZ_XJ.Text = "心悸";
           this.m_chkGXBZZ_XJ.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_XM
           // 
           this.m_chkGXBZZ_XM.AutoSize = true;
           this.m_chkGXBZZ_XM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_XM.Location = new System.Drawing.Point(190, 6);
           this.m_chkGXBZZ_XM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_XM.Name = "m_chkGXBZZ_XM";
           this.m_chkGXBZZ_XM.Size = new System.Drawing.Size(53, 24);
           this.m_chkGXBZZ_XM.TabIndex = 1;
           this.m_chkGXBZZ_XM.Text = "胸闷";
           this.m_chkGXBZZ_XM.UseVisualStyleBackColor = true;
           // 
           // m_chkGXBZZ_DQYSTT
           // 
           this.m_chkGXBZZ_DQYSTT.AutoSize = true;
           this.m_chkGXBZZ_DQYSTT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_chkGXBZZ_DQYSTT.Location = new System.Drawing.Point(7, 6);
           this.m_chkGXBZZ_DQYSTT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_chkGXBZZ_DQYSTT.Name = "m_chkGXBZZ_DQYSTT";
           this.m_chkGXBZZ_DQYSTT.Size = new System.Drawing.Size(151, 24);
           this.m_chkGXBZZ_DQYSTT.TabIndex = 0;
           this.m_chkGXBZZ_DQYSTT.Text = "肚脐以上的任何疼痛";
           this.m_chkGXBZZ_DQYSTT.UseVisualStyleBackColor = true;
           // 
           // panel29
           // 
           this.panel29.Controls.Add(this.m_rdbGXBSFFL_DH);
           this.panel29.Controls.Add(this.m_rdbGXBSFFL_JT);
           this.panel29.Controls.Add(this.m_rdbGXBSFFL_MZ);
           this.panel29.Location = new System.Drawing.Point(94, 171);
           this.panel29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel29.Name = "panel29";
           this.panel29.Size = new System.Drawing.Size(227, 38);
           this.panel29.TabIndex = 30;
           this.panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
           // 
           // m_rdbGXBSFFL_DH
           // 
           this.m_rdbGXBSFFL_DH.AutoSize = true;
           this.m_rdbGXBSFFL_DH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_rdbGXBSFFL_DH.Location = new System.Drawing.Point(163, 6);
           this.m_rdbGXBSFFL_DH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_rdbGXBSFFL_DH.Name = "m_rdbGXBSFFL_DH";
           this.m_rdbGXBSFFL_DH.Size = new System.Drawing.Size(54, 24);
           this.m_rdbGXBSFFL_DH.TabIndex = 2;
           this.m_rdbGXBSFFL_DH.TabStop = true;
           this.m_rdbGXBSFFL_DH.Text = "电话";
           this.m_rdbGXBSFFL_DH.UseVisualStyleBackColor = true;
           this.m_rdbGXBSFFL_DH.CheckedChanged += new System.EventHandler(this.m_rdbGXBSFFL_DH_CheckedChanged);
           // 
           // m_rdbGXBSFFL_JT
           // 
           this.m_rdbGXBSFFL_JT.AutoSize = true;
           this.m_rdbGXBSFFL_JT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_rdbGXBSFFL_JT.Location = new System.Drawing.Point(86, 6);
           this.m_rdbGXBSFFL_JT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_rdbGXBSFFL_JT.Name = "m_rdbGXBSFFL_JT";
           this.m_rdbGXBSFFL_JT.Size = new System.Drawing.Size(54, 24);
           this.m_rdbGXBSFFL_JT.TabIndex = 1;
           this.m_rdbGXBSFFL_JT.TabStop = true;
           this.m_rdbGXBSFFL_JT.Text = "家庭";
           this.m_rdbGXBSFFL_JT.UseVisualStyleBackColor = true;
           // 
           // m_rdbGXBSFFL_MZ
           // 
           this.m_rdbGXBSFFL_MZ.AutoSize = true;
           this.m_rdbGXBSFFL_MZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.m_rdbGXBSFFL_MZ.Location = new System.Drawing.Point(8, 6);
           this.m_rdbGXBSFFL_MZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_rdbGXBSFFL_MZ.Name = "m_rdbGXBSFFL_MZ";
           this.m_rdbGXBSFFL_MZ.Size = new System.Drawing.Size(54, 24);
           this.m_rdbGXBSFFL_MZ.TabIndex = 0;
           this.m_rdbGXBSFFL_MZ.TabStop = true;
           this.m_rdbGXBSFFL_MZ.Text = "门诊";
           this.m_rdbGXBSFFL_MZ.UseVisualStyleBackColor = true;
           // 
           // label271
           // 
           this.label271.AutoSize = true;
           this.label271.Location = new System.Drawing.Point(19, 282);
           this.label271.Name = "label271";
           this.label271.Size = new System.Drawing.Size(68, 20);
           this.label271.TabIndex = 442;
           this.label271.Text = "用药情况:";
           // 
           // label270
           // 
           this.label270.AutoSize = true;
           this.label270.Location = new System.Drawing.Point(19, 232);
           this.label270.Name = "label270";
           this.label270.Size = new System.Drawing.Size(68, 20);
           this.label270.TabIndex = 442;
           this.label270.Text = "检查情况:";
           // 
           // label102
           // 
           this.label102.AutoSize = true;
           this.label102.Location = new System.Drawing.Point(19, 179);
           this.label102.Name = "label102";
           this.label102.Size = new System.Drawing.Size(68, 20);
           this.label102.TabIndex = 442;
           this.label102.Text = "随访分类:";
           // 
           // m_dtpGXBRecordDate
           // 
           this.m_dtpGXBRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5f);
           this.m_dtpGXBRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
           this.m_dtpGXBRecordDate.Location = new System.Drawing.Point(94, 12);
           this.m_dtpGXBRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd_HHmm;
           this.m_dtpGXBRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_dtpGXBRecordDate.Mask = "0000年90月90日 90时90分";
           this.m_dtpGXBRecordDate.Name = "m_dtpGXBRecordDate";
           this.m_dtpGXBRecordDate.Size = new System.Drawing.Size(219, 26);
           this.m_dtpGXBRecordDate.TabIndex = 1;
           this.m_dtpGXBRecordDate.ValidatingType = typeof(System.DateTime);
           // 
           // label76
           // 
           this.label76.AutoSize = true;
           this.label76.Location = new System.Drawing.Point(19, 51);
           this.label76.Name = "label76";
           this.label76.Size = new System.Drawing.Size(68, 20);
           this.label76.TabIndex = 440;
           this.label76.Text = "患病情况:";
           // 
           // label103
           // 
           this.label103.AutoSize = true;
           this.label103.Location = new System.Drawing.Point(13, 13);
           this.label103.Name = "label103";
           this.label103.Size = new System.Drawing.Size(74, 20);
           this.label103.TabIndex = 440;
           this.label103.Text = "*随访日期:";
           // 
           // m_cboGXBHistoryRecord
           // 
           this.m_cboGXBHistoryRecord.BackColor = System.Drawing.Color.White;
           this.m_cboGXBHistoryRecord.FormattingEnabled = true;
           this.m_cboGXBHistoryRecord.Location = new System.Drawing.Point(743, 10);
           this.m_cboGXBHistoryRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_cboGXBHistoryRecord.Name = "m_cboGXBHistoryRecord";
           this.m_cboGXBHistoryRecord.Size = new System.Drawing.Size(211, 28);
           this.m_cboGXBHistoryRecord.TabIndex = 439;
           this.m_cboGXBHistoryRecord.SelectedIndexChanged += new System.EventHandler(this.m_cboGXBHistoryRecord_SelectedIndexChanged);
           // 
           // label104
           // 
           this.label104.AutoSize = true;
           this.label104.Location = new System.Drawing.Point(632, 14);
           this.label104.Name = "label104";
           this.label104.Size = new System.Drawing.Size(96, 20);
           this.label104.TabIndex = 438;
           this.label104.Text = "历次随访记录:";
           // 
           // tabPage6
           // 
           this.tabPage6.BackColor = System.Drawing.Color.White;
           this.tabPage6.Controls.Add(this.panel97);
           this.tabPage6.Controls.Add(this.label120);
           this.tabPage6.Controls.Add(this.panel34);
           this.tabPage6.Controls.Add(this.panel96);
           this.tabPage6.Controls.Add(this.label118);
           this.tabPage6.Controls.Add(this.m_txtListEntryPersonGXBSF);
           this.tabPage6.Controls.Add(this.m_lbEntryPersonGXBSF);
           this.tabPage6.Controls.Add(this.m_txtGXBRecord);
           this.tabPage6.Controls.Add(this.label116);
           this.tabPage6.Controls.Add(this.m_dtpGXBNextDate);
           this.tabPage6.Controls.Add(this.label117);
           this.tabPage6.Location = new System.Drawing.Point(4, 29);
           this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.tabPage6.Name = "tabPage6";
           this.tabPage6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.tabPage6.Size = new System.Drawing.Size(978, 529);
           this.tabPage6.TabIndex = 1;
           this.tabPage6.Text = "第二页";
           // 
           // panel97
           // 
           this.panel97.Controls.Add(this.panel38);
           this.panel97.Controls.Add(this.panel35);
           this.panel97.Controls.Add(this.label122);
           this.panel97.Controls.Add(this.panel37);
           this.panel97.Controls.Add(this.panel39);
           this.panel97.Controls.Add(this.label121);
           this.panel97.Controls.Add(this.label123);
           this.panel97.Controls.Add(this.label126);
           this.panel97.Controls.Add(this.panel40);
           this.panel97.Controls.Add(this.panel36);
           this.panel97.Controls.Add(this.label124);
           this.panel97.Controls.Add(this.label125);
           this.panel97.Location = new System.Drawing.Point(89, 154);
           this.panel97.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel97.Name = "panel97";
           this.panel97.Size = new System.Drawing.Size(874, 199);
           this.panel97.TabIndex = 400;
           this.panel97.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
           // 
           // panel38
           // 
           this.panel38.Controls.Add(this.textBox4);
           this.panel38.Controls.Add(this.checkBox45);
           this.panel38.Controls.Add(this.checkBox46);
           this.panel38.Controls.Add(this.checkBox47);
           this.panel38.Controls.Add(this.checkBox48);
           this.panel38.Controls.Add(this.checkBox49);
           this.panel38.Controls.Add(this.checkBox50);
           this.panel38.Enabled = false;
           this.panel38.Location = new System.Drawing.Point(147, 118);
           this.panel38.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel38.Name = "panel38";
           this.panel38.Size = new System.Drawing.Size(723, 37);
           this.panel38.TabIndex = 6;
           // 
           // textBox4
           // 
           this.textBox4.AccessibleDescription = "";
           this.textBox4.BorderColor = System.Drawing.Color.Silver;
           this.textBox4.DropButtonBackColor = System.Drawing.Color.White;
           this.textBox4.DropButtonCursor = System.Windows.Forms.Cursors.Default;
           this.textBox4.DropButtonForeColor = System.Drawing.Color.Black;
           this.textBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
           this.textBox4.Enabled = false;
           this.textBox4.flatFont = new System.Drawing.Font("微软雅黑", 10.5f);
           this.textBox4.Font = new System.Drawing.Font("微软雅黑", 10.5f);
           this.textBox4.ListBackColor = System.Drawing.Color.White;
           this.textBox4.ListForeColor = System.Drawing.Color.Black;
           this.textBox4.ListSelectedBackColor = System.Drawing.Color.Blue;
           this.textBox4.ListSelectedForeColor = System.Drawing.Color.White;
           this.textBox4.Location = new System.Drawing.Point(565, 5);
           this.textBox4.m_BlnEnableItemEventMenu = true;
           this.textBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.textBox4.MaxLength = 32767;
           this.textBox4.Name = "textBox4";
           this.textBox4.SelectedIndex = -1;
           this.textBox4.SelectedItem = null;
           this.textBox4.SelectionStart = 0;
           this.textBox4.Size = new System.Drawing.Size(145, 26);
           this.textBox4.TabIndex = 110;
           this.textBox4.TextBackColor = System.Drawing.Color.White;
           this.textBox4.TextForeColor = System.Drawing.Color.Black;
           // 
           // checkBox45
           // 
           this.checkBox45.AutoSize = true;
           this.checkBox45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox45.Location = new System.Drawing.Point(506, 6);
           this.checkBox45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox45.Name = "checkBox45";
           this.checkBox45.Size = new System.Drawing.Size(53, 24);
           this.checkBox45.TabIndex = 5;
           this.checkBox45.Text = "其他";
           this.checkBox45.UseVisualStyleBackColor = true;
           this.checkBox45.CheckedChanged += new System.EventHandler(this.checkBox45_CheckedChanged);
           // 
           // checkBox46
           // 
           this.checkBox46.AutoSize = true;
           this.checkBox46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox46.Location = new System.Drawing.Point(413, 6);
           this.checkBox46.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox46.Name = "checkBox46";
           this.checkBox46.Size = new System.Drawing.Size(81, 24);
           this.checkBox46.TabIndex = 4;
           this.checkBox46.Text = "专科随访";
           this.checkBox46.UseVisualStyleBackColor = true;
           // 
           // checkBox47
           // 
           this.checkBox47.AutoSize = true;
           this.checkBox47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox47.Location = new System.Drawing.Point(319, 6);
           this.checkBox47.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox47.Name = "checkBox47";
           this.checkBox47.Size = new System.Drawing.Size(81, 24);
           this.checkBox47.TabIndex = 3;
           this.checkBox47.Text = "化验检查";
           this.checkBox47.UseVisualStyleBackColor = true;
           // 
           // checkBox48
           // 
           this.checkBox48.AutoSize = true;
           this.checkBox48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox48.Location = new System.Drawing.Point(193, 6);
           this.checkBox48.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox48.Name = "checkBox48";
           this.checkBox48.Size = new System.Drawing.Size(109, 24);
           this.checkBox48.TabIndex = 2;
           this.checkBox48.Text = "调整治疗方案";
           this.checkBox48.UseVisualStyleBackColor = true;
           // 
           // checkBox49
           // 
           this.checkBox49.AutoSize = true;
           this.checkBox49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox49.Location = new System.Drawing.Point(99, 6);
           this.checkBox49.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox49.Name = "checkBox49";
           this.checkBox49.Size = new System.Drawing.Size(81, 24);
           this.checkBox49.TabIndex = 1;
           this.checkBox49.Text = "疑难重症";
           this.checkBox49.UseVisualStyleBackColor = true;
           // 
           // checkBox50
           // 
           this.checkBox50.AutoSize = true;
           this.checkBox50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox50.Location = new System.Drawing.Point(6, 6);
           this.checkBox50.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox50.Name = "checkBox50";
           this.checkBox50.Size = new System.Drawing.Size(81, 24);
           this.checkBox50.TabIndex = 0;
           this.checkBox50.Text = "明确诊断";
           this.checkBox50.UseVisualStyleBackColor = true;
           // 
           // panel35
           // 
           this.panel35.Controls.Add(this.radioButton7);
           this.panel35.Controls.Add(this.radioButton8);
           this.panel35.Controls.Add(this.radioButton9);
           this.panel35.Location = new System.Drawing.Point(110, 157);
           this.panel35.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel35.Name = "panel35";
           this.panel35.Size = new System.Drawing.Size(288, 36);
           this.panel35.TabIndex = 7;
           // 
           // radioButton7
           // 
           this.radioButton7.AutoSize = true;
           this.radioButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton7.Location = new System.Drawing.Point(194, 6);
           this.radioButton7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton7.Name = "radioButton7";
           this.radioButton7.Size = new System.Drawing.Size(68, 24);
           this.radioButton7.TabIndex = 2;
           this.radioButton7.TabStop = true;
           this.radioButton7.Text = "不接受";
           this.radioButton7.UseVisualStyleBackColor = true;
           // 
           // radioButton8
           // 
           this.radioButton8.AutoSize = true;
           this.radioButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton8.Location = new System.Drawing.Point(99, 6);
           this.radioButton8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton8.Name = "radioButton8";
           this.radioButton8.Size = new System.Drawing.Size(82, 24);
           this.radioButton8.TabIndex = 1;
           this.radioButton8.TabStop = true;
           this.radioButton8.Text = "勉强接受";
           this.radioButton8.UseVisualStyleBackColor = true;
           // 
           // radioButton9
           // 
           this.radioButton9.AutoSize = true;
           this.radioButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton9.Location = new System.Drawing.Point(5, 6);
           this.radioButton9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton9.Name = "radioButton9";
           this.radioButton9.Size = new System.Drawing.Size(82, 24);
           this.radioButton9.TabIndex = 0;
           this.radioButton9.TabStop = true;
           this.radioButton9.Text = "完全接受";
           this.radioButton9.UseVisualStyleBackColor = true;
           // 
           // label122
           // 
           this.label122.AutoSize = true;
           this.label122.Location = new System.Drawing.Point(72, 125);
           this.label122.Name = "label122";
           this.label122.Size = new System.Drawing.Size(68, 20);
           this.label122.TabIndex = 4;
           this.label122.Text = "转诊目的:";
           // 
           // panel37
           // 
           this.panel37.Controls.Add(this.checkBox42);
           this.panel37.Controls.Add(this.checkBox43);
           this.panel37.Controls.Add(this.checkBox44);
           this.panel37.Location = new System.Drawing.Point(11, 3);
           this.panel37.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel37.Name = "panel37";
           this.panel37.Size = new System.Drawing.Size(401, 37);
           this.panel37.TabIndex = 1;
           // 
           // checkBox42
           // 
           this.checkBox42.AutoSize = true;
           this.checkBox42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox42.Location = new System.Drawing.Point(272, 6);
           this.checkBox42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox42.Name = "checkBox42";
           this.checkBox42.Size = new System.Drawing.Size(89, 24);
           this.checkBox42.TabIndex = 2;
           this.checkBox42.Text = "3血压控制";
           this.checkBox42.UseVisualStyleBackColor = true;
           // 
           // checkBox43
           // 
           this.checkBox43.AutoSize = true;
           this.checkBox43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox43.Location = new System.Drawing.Point(113, 6);
           this.checkBox43.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox43.Name = "checkBox43";
           this.checkBox43.Size = new System.Drawing.Size(131, 24);
           this.checkBox43.TabIndex = 1;
           this.checkBox43.Text = "2膳食和体力活动";
           this.checkBox43.UseVisualStyleBackColor = true;
           // 
           // checkBox44
           // 
           this.checkBox44.AutoSize = true;
           this.checkBox44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox44.Location = new System.Drawing.Point(3, 6);
           this.checkBox44.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox44.Name = "checkBox44";
           this.checkBox44.Size = new System.Drawing.Size(89, 24);
           this.checkBox44.TabIndex = 0;
           this.checkBox44.Text = "1药物治疗";
           this.checkBox44.UseVisualStyleBackColor = true;
           // 
           // panel39
           // 
           this.panel39.Controls.Add(this.checkBox51);
           this.panel39.Controls.Add(this.checkBox52);
           this.panel39.Enabled = false;
           this.panel39.Location = new System.Drawing.Point(387, 80);
           this.panel39.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel39.Name = "panel39";
           this.panel39.Size = new System.Drawing.Size(251, 36);
           this.panel39.TabIndex = 5;
           // 
           // checkBox51
           // 
           this.checkBox51.AutoSize = true;
           this.checkBox51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox51.Location = new System.Drawing.Point(141, 6);
           this.checkBox51.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox51.Name = "checkBox51";
           this.checkBox51.Size = new System.Drawing.Size(81, 24);
           this.checkBox51.TabIndex = 1;
           this.checkBox51.Text = "患者要求";
           this.checkBox51.UseVisualStyleBackColor = true;
           // 
           // checkBox52
           // 
           this.checkBox52.AutoSize = true;
           this.checkBox52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox52.Location = new System.Drawing.Point(6, 6);
           this.checkBox52.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox52.Name = "checkBox52";
           this.checkBox52.Size = new System.Drawing.Size(109, 24);
           this.checkBox52.TabIndex = 0;
           this.checkBox52.Text = "符合转诊条件";
           this.checkBox52.UseVisualStyleBackColor = true;
           // 
           // label121
           // 
           this.label121.AutoSize = true;
           this.label121.Location = new System.Drawing.Point(8, 164);
           this.label121.Name = "label121";
           this.label121.Size = new System.Drawing.Size(96, 20);
           this.label121.TabIndex = 6;
           this.label121.Text = "接受管理程度:";
           // 
           // label123
           // 
           this.label123.AutoSize = true;
           this.label123.Location = new System.Drawing.Point(317, 87);
           this.label123.Name = "label123";
           this.label123.Size = new System.Drawing.Size(65, 20);
           this.label123.TabIndex = 2;
           this.label123.Text = "转诊原因";
           // 
           // label126
           // 
           this.label126.AutoSize = true;
           this.label126.Location = new System.Drawing.Point(9, 49);
           this.label126.Name = "label126";
           this.label126.Size = new System.Drawing.Size(104, 20);
           this.label126.TabIndex = 2;
           this.label126.Text = "4建议检查项目:";
           // 
           // panel40
           // 
           this.panel40.Controls.Add(this.radioButton10);
           this.panel40.Controls.Add(this.radioButton11);
           this.panel40.Location = new System.Drawing.Point(157, 80);
           this.panel40.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel40.Name = "panel40";
           this.panel40.Size = new System.Drawing.Size(127, 36);
           this.panel40.TabIndex = 4;
           // 
           // radioButton10
           // 
           this.radioButton10.AutoSize = true;
           this.radioButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton10.Location = new System.Drawing.Point(58, 6);
           this.radioButton10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton10.Name = "radioButton10";
           this.radioButton10.Size = new System.Drawing.Size(40, 24);
           this.radioButton10.TabIndex = 1;
           this.radioButton10.TabStop = true;
           this.radioButton10.Text = "否";
           this.radioButton10.UseVisualStyleBackColor = true;
           // 
           // radioButton11
           // 
           this.radioButton11.AutoSize = true;
           this.radioButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton11.Location = new System.Drawing.Point(5, 6);
           this.radioButton11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton11.Name = "radioButton11";
           this.radioButton11.Size = new System.Drawing.Size(40, 24);
           this.radioButton11.TabIndex = 0;
           this.radioButton11.TabStop = true;
           this.radioButton11.Text = "是";
           this.radioButton11.UseVisualStyleBackColor = true;
           this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
           // 
           // panel36
           // 
           this.panel36.Controls.Add(this.checkBox1);
           this.panel36.Controls.Add(this.checkBox38);
           this.panel36.Controls.Add(this.checkBox39);
           this.panel36.Controls.Add(this.checkBox40);
           this.panel36.Controls.Add(this.checkBox41);
           this.panel36.Location = new System.Drawing.Point(117, 41);
           this.panel36.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel36.Name = "panel36";
           this.panel36.Size = new System.Drawing.Size(493, 37);
           this.panel36.TabIndex = 3;
           // 
           // checkBox1
           // 
           this.checkBox1.AutoSize = true;
           this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox1.Location = new System.Drawing.Point(419, 6);
           this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox1.Name = "checkBox1";
           this.checkBox1.Size = new System.Drawing.Size(53, 24);
           this.checkBox1.TabIndex = 4;
           this.checkBox1.Text = "其他";
           this.checkBox1.UseVisualStyleBackColor = true;
           // 
           // checkBox38
           // 
           this.checkBox38.AutoSize = true;
           this.checkBox38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox38.Location = new System.Drawing.Point(317, 6);
           this.checkBox38.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox38.Name = "checkBox38";
           this.checkBox38.Size = new System.Drawing.Size(81, 24);
           this.checkBox38.TabIndex = 3;
           this.checkBox38.Text = "脉管造影";
           this.checkBox38.UseVisualStyleBackColor = true;
           // 
           // checkBox39
           // 
           this.checkBox39.AutoSize = true;
           this.checkBox39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox39.Location = new System.Drawing.Point(198, 6);
           this.checkBox39.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox39.Name = "checkBox39";
           this.checkBox39.Size = new System.Drawing.Size(95, 24);
           this.checkBox39.TabIndex = 2;
           this.checkBox39.Text = "动态心电图";
           this.checkBox39.UseVisualStyleBackColor = true;
           // 
           // checkBox40
           // 
           this.checkBox40.AutoSize = true;
           this.checkBox40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox40.Location = new System.Drawing.Point(95, 6);
           this.checkBox40.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox40.Name = "checkBox40";
           this.checkBox40.Size = new System.Drawing.Size(81, 24);
           this.checkBox40.TabIndex = 1;
           this.checkBox40.Text = "心脏彩超";
           this.checkBox40.UseVisualStyleBackColor = true;
           // 
           // checkBox41
           // 
           this.checkBox41.AutoSize = true;
           this.checkBox41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox41.Location = new System.Drawing.Point(8, 6);
           this.checkBox41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox41.Name = "checkBox41";
           this.checkBox41.Size = new System.Drawing.Size(67, 24);
           this.checkBox41.TabIndex = 0;
           this.checkBox41.Text = "心电图";
           this.checkBox41.UseVisualStyleBackColor = true;
           // 
           // label124
           // 
           this.label124.AutoSize = true;
           this.label124.Location = new System.Drawing.Point(56, 87);
           this.label124.Name = "label124";
           this.label124.Size = new System.Drawing.Size(96, 20);
           this.label124.TabIndex = 0;
           this.label124.Text = "是否需要转诊:";
           // 
           // label125
           // 
           this.label125.AutoSize = true;
           this.label125.Location = new System.Drawing.Point(9, 87);
           this.label125.Name = "label125";
           this.label125.Size = new System.Drawing.Size(48, 20);
           this.label125.TabIndex = 4;
           this.label125.Text = "5转诊:";
           // 
           // label120
           // 
           this.label120.AutoSize = true;
           this.label120.Location = new System.Drawing.Point(15, 102);
           this.label120.Name = "label120";
           this.label120.Size = new System.Drawing.Size(68, 40);
           this.label120.TabIndex = 1;
           this.label120.Text = "非  药  物\r\n治疗措施:";
           // 
           // panel34
           // 
           this.panel34.Controls.Add(this.checkBox29);
           this.panel34.Controls.Add(this.checkBox30);
           this.panel34.Controls.Add(this.checkBox32);
           this.panel34.Controls.Add(this.checkBox33);
           this.panel34.Controls.Add(this.checkBox34);
           this.panel34.Controls.Add(this.checkBox35);
           this.panel34.Controls.Add(this.checkBox36);
           this.panel34.Controls.Add(this.checkBox37);
           this.panel34.Location = new System.Drawing.Point(89, 101);
           this.panel34.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel34.Name = "panel34";
           this.panel34.Size = new System.Drawing.Size(874, 41);
           this.panel34.TabIndex = 300;
           this.panel34.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
           // 
           // checkBox29
           // 
           this.checkBox29.AutoSize = true;
           this.checkBox29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox29.Location = new System.Drawing.Point(685, 7);
           this.checkBox29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox29.Name = "checkBox29";
           this.checkBox29.Size = new System.Drawing.Size(109, 24);
           this.checkBox29.TabIndex = 8;
           this.checkBox29.Text = "以上情况全无";
           this.checkBox29.UseVisualStyleBackColor = true;
           this.checkBox29.CheckedChanged += new System.EventHandler(this.checkBox29_CheckedChanged);
           // 
           // checkBox30
           // 
           this.checkBox30.AutoSize = true;
           this.checkBox30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox30.Location = new System.Drawing.Point(577, 7);
           this.checkBox30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox30.Name = "checkBox30";
           this.checkBox30.Size = new System.Drawing.Size(81, 24);
           this.checkBox30.TabIndex = 7;
           this.checkBox30.Text = "其他措施";
           this.checkBox30.UseVisualStyleBackColor = true;
           // 
           // checkBox32
           // 
           this.checkBox32.AutoSize = true;
           this.checkBox32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox32.Location = new System.Drawing.Point(470, 7);
           this.checkBox32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox32.Name = "checkBox32";
           this.checkBox32.Size = new System.Drawing.Size(81, 24);
           this.checkBox32.TabIndex = 5;
           this.checkBox32.Text = "乐观情绪";
           this.checkBox32.UseVisualStyleBackColor = true;
           // 
           // checkBox33
           // 
           this.checkBox33.AutoSize = true;
           this.checkBox33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox33.Location = new System.Drawing.Point(362, 7);
           this.checkBox33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox33.Name = "checkBox33";
           this.checkBox33.Size = new System.Drawing.Size(81, 24);
           this.checkBox33.TabIndex = 4;
           this.checkBox33.Text = "适当运动";
           this.checkBox33.UseVisualStyleBackColor = true;
           // 
           // checkBox34
           // 
           this.checkBox34.AutoSize = true;
           this.checkBox34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox34.Location = new System.Drawing.Point(287, 7);
           this.checkBox34.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox34.Name = "checkBox34";
           this.checkBox34.Size = new System.Drawing.Size(53, 24);
           this.checkBox34.TabIndex = 3;
           this.checkBox34.Text = "减肥";
           this.checkBox34.UseVisualStyleBackColor = true;
           // 
           // checkBox35
           // 
           this.checkBox35.AutoSize = true;
           this.checkBox35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox35.Location = new System.Drawing.Point(179, 7);
           this.checkBox35.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox35.Name = "checkBox35";
           this.checkBox35.Size = new System.Drawing.Size(81, 24);
           this.checkBox35.TabIndex = 2;
           this.checkBox35.Text = "低脂饮食";
           this.checkBox35.UseVisualStyleBackColor = true;
           // 
           // checkBox36
           // 
           this.checkBox36.AutoSize = true;
           this.checkBox36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox36.Location = new System.Drawing.Point(88, 7);
           this.checkBox36.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox36.Name = "checkBox36";
           this.checkBox36.Size = new System.Drawing.Size(67, 24);
           this.checkBox36.TabIndex = 1;
           this.checkBox36.Text = "戒烟酒";
           this.checkBox36.UseVisualStyleBackColor = true;
           // 
           // checkBox37
           // 
           this.checkBox37.AutoSize = true;
           this.checkBox37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox37.Location = new System.Drawing.Point(13, 7);
           this.checkBox37.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox37.Name = "checkBox37";
           this.checkBox37.Size = new System.Drawing.Size(53, 24);
           this.checkBox37.TabIndex = 0;
           this.checkBox37.Text = "限盐";
           this.checkBox37.UseVisualStyleBackColor = true;
           // 
           // panel96
           // 
           this.panel96.Controls.Add(this.panel32);
           this.panel96.Controls.Add(this.label119);
           this.panel96.Controls.Add(this.panel33);
           this.panel96.Location = new System.Drawing.Point(89, 9);
           this.panel96.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel96.Name = "panel96";
           this.panel96.Size = new System.Drawing.Size(874, 80);
           this.panel96.TabIndex = 200;
           this.panel96.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
           // 
           // panel32
           // 
           this.panel32.Controls.Add(this.textBox3);
           this.panel32.Controls.Add(this.checkBox23);
           this.panel32.Controls.Add(this.checkBox24);
           this.panel32.Controls.Add(this.checkBox25);
           this.panel32.Controls.Add(this.checkBox26);
           this.panel32.Controls.Add(this.checkBox27);
           this.panel32.Controls.Add(this.checkBox28);
           this.panel32.Enabled = false;
           this.panel32.Location = new System.Drawing.Point(131, 38);
           this.panel32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel32.Name = "panel32";
           this.panel32.Size = new System.Drawing.Size(736, 37);
           this.panel32.TabIndex = 2;
           // 
           // textBox3
           // 
           this.textBox3.AccessibleDescription = "";
           this.textBox3.BorderColor = System.Drawing.Color.Silver;
           this.textBox3.DropButtonBackColor = System.Drawing.Color.White;
           this.textBox3.DropButtonCursor = System.Windows.Forms.Cursors.Default;
           this.textBox3.DropButtonForeColor = System.Drawing.Color.Black;
           this.textBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
           this.textBox3.Enabled = false;
           this.textBox3.flatFont = new System.Drawing.Font("微软雅黑", 10.5f);
           this.textBox3.Font = new System.Drawing.Font("微软雅黑", 10.5f);
           this.textBox3.ListBackColor = System.Drawing.Color.White;
           this.textBox3.ListForeColor = System.Drawing.Color.Black;
           this.textBox3.ListSelectedBackColor = System.Drawing.Color.Blue;
           this.textBox3.ListSelectedForeColor = System.Drawing.Color.White;
           this.textBox3.Location = new System.Drawing.Point(562, 5);
           this.textBox3.m_BlnEnableItemEventMenu = true;
           this.textBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.textBox3.MaxLength = 32767;
           this.textBox3.Name = "textBox3";
           this.textBox3.SelectedIndex = -1;
           this.textBox3.SelectedItem = null;
           this.textBox3.SelectionStart = 0;
           this.textBox3.Size = new System.Drawing.Size(163, 26);
           this.textBox3.TabIndex = 110;
           this.textBox3.TextBackColor = System.Drawing.Color.White;
           this.textBox3.TextForeColor = System.Drawing.Color.Black;
           // 
           // checkBox23
           // 
           this.checkBox23.AutoSize = true;
           this.checkBox23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox23.Location = new System.Drawing.Point(504, 7);
           this.checkBox23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox23.Name = "checkBox23";
           this.checkBox23.Size = new System.Drawing.Size(53, 24);
           this.checkBox23.TabIndex = 5;
           this.checkBox23.Text = "其他";
           this.checkBox23.UseVisualStyleBackColor = true;
           this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox23_CheckedChanged);
           // 
           // checkBox24
           // 
           this.checkBox24.AutoSize = true;
           this.checkBox24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox24.Location = new System.Drawing.Point(362, 7);
           this.checkBox24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox24.Name = "checkBox24";
           this.checkBox24.Size = new System.Drawing.Size(123, 24);
           this.checkBox24.TabIndex = 4;
           this.checkBox24.Text = "不需要药物治疗";
           this.checkBox24.UseVisualStyleBackColor = true;
           // 
           // checkBox25
           // 
           this.checkBox25.AutoSize = true;
           this.checkBox25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox25.Location = new System.Drawing.Point(253, 7);
           this.checkBox25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox25.Name = "checkBox25";
           this.checkBox25.Size = new System.Drawing.Size(95, 24);
           this.checkBox25.TabIndex = 3;
           this.checkBox25.Text = "配药不方便";
           this.checkBox25.UseVisualStyleBackColor = true;
           // 
           // checkBox26
           // 
           this.checkBox26.AutoSize = true;
           this.checkBox26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox26.Location = new System.Drawing.Point(159, 7);
           this.checkBox26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox26.Name = "checkBox26";
           this.checkBox26.Size = new System.Drawing.Size(81, 24);
           this.checkBox26.TabIndex = 2;
           this.checkBox26.Text = "不良反应";
           this.checkBox26.UseVisualStyleBackColor = true;
           // 
           // checkBox27
           // 
           this.checkBox27.AutoSize = true;
           this.checkBox27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox27.Location = new System.Drawing.Point(97, 7);
           this.checkBox27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox27.Name = "checkBox27";
           this.checkBox27.Size = new System.Drawing.Size(53, 24);
           this.checkBox27.TabIndex = 1;
           this.checkBox27.Text = "忘记";
           this.checkBox27.UseVisualStyleBackColor = true;
           // 
           // checkBox28
           // 
           this.checkBox28.AutoSize = true;
           this.checkBox28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.checkBox28.Location = new System.Drawing.Point(3, 7);
           this.checkBox28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.checkBox28.Name = "checkBox28";
           this.checkBox28.Size = new System.Drawing.Size(81, 24);
           this.checkBox28.TabIndex = 0;
           this.checkBox28.Text = "经济原因";
           this.checkBox28.UseVisualStyleBackColor = true;
           // 
           // label119
           // 
           this.label119.AutoSize = true;
           this.label119.Location = new System.Drawing.Point(13, 45);
           this.label119.Name = "label119";
           this.label119.Size = new System.Drawing.Size(110, 20);
           this.label119.TabIndex = 1;
           this.label119.Text = "不规则服药原因:";
           // 
           // panel33
           // 
           this.panel33.Controls.Add(this.radioButton4);
           this.panel33.Controls.Add(this.radioButton5);
           this.panel33.Controls.Add(this.radioButton6);
           this.panel33.Location = new System.Drawing.Point(12, 2);
           this.panel33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.panel33.Name = "panel33";
           this.panel33.Size = new System.Drawing.Size(294, 34);
           this.panel33.TabIndex = 0;
           // 
           // radioButton4
           // 
           this.radioButton4.AutoSize = true;
           this.radioButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton4.Location = new System.Drawing.Point(210, 5);
           this.radioButton4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton4.Name = "radioButton4";
           this.radioButton4.Size = new System.Drawing.Size(68, 24);
           this.radioButton4.TabIndex = 5;
           this.radioButton4.TabStop = true;
           this.radioButton4.Text = "不服药";
           this.radioButton4.UseVisualStyleBackColor = true;
           // 
           // radioButton5
           // 
           this.radioButton5.AutoSize = true;
           this.radioButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton5.Location = new System.Drawing.Point(98, 5);
           this.radioButton5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton5.Name = "radioButton5";
           this.radioButton5.Size = new System.Drawing.Size(96, 24);
           this.radioButton5.TabIndex = 4;
           this.radioButton5.TabStop = true;
           this.radioButton5.Text = "不规则服药";
           this.radioButton5.UseVisualStyleBackColor = true;
           this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
           // 
           // radioButton6
           // 
           this.radioButton6.AutoSize = true;
           this.radioButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.radioButton6.Location = new System.Drawing.Point(5, 5);
           this.radioButton6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.radioButton6.Name = "radioButton6";
           this.radioButton6.Size = new System.Drawing.Size(82, 24);
           this.radioButton6.TabIndex = 3;
           this.radioButton6.TabStop = true;
           this.radioButton6.Text = "规则服药";
           this.radioButton6.UseVisualStyleBackColor = true;
           // 
           // label118
           // 
           this.label118.AutoSize = true;
           this.label118.Location = new System.Drawing.Point(15, 16);
           this.label118.Name = "label118";
           this.label118.Size = new System.Drawing.Size(68, 20);
           this.label118.TabIndex = 3;
           this.label118.Text = "服药情况:";
           // 
           // m_txtListEntryPersonGXBSF
           // 
           this.m_txtListEntryPersonGXBSF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.m_txtListEntryPersonGXBSF.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.CurrentField;
           this.m_txtListEntryPersonGXBSF.Font = new System.Drawing.Font("宋体", 10.5f);
           this.m_txtListEntryPersonGXBSF.Location = new System.Drawing.Point(757, 373);
           this.m_txtListEntryPersonGXBSF.m_blnFocuseShow = true;
           this.m_txtListEntryPersonGXBSF.m_blnIsReGetData = false;
           this.m_txtListEntryPersonGXBSF.m_blnPagination = true;
           this.m_txtListEntryPersonGXBSF.m_BlnSendTabSelectOK = true;
           this.m_txtListEntryPersonGXBSF.m_dtbDataSourse = null;
           this.m_txtListEntryPersonGXBSF.m_intDelayTime = 100;
           this.m_txtListEntryPersonGXBSF.m_intPageRows = 10;
           this.m_txtListEntryPersonGXBSF.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
           this.m_txtListEntryPersonGXBSF.m_listViewSize = new System.Drawing.Point(220, 110);
           this.m_txtListEntryPersonGXBSF.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
           this.m_txtListEntryPersonGXBSF.m_strSaveField = "empid_chr";
           this.m_txtListEntryPersonGXBSF.m_strShowField = "lastname_vchr";
           this.m_txtListEntryPersonGXBSF.m_strSQL = null;
           this.m_txtListEntryPersonGXBSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_txtListEntryPersonGXBSF.Name = "m_txtListEntryPersonGXBSF";
           this.m_txtListEntryPersonGXBSF.RightToLeft = System.Windows.Forms.RightToLeft.No;
           this.m_txtListEntryPersonGXBSF.Size = new System.Drawing.Size(159, 23);
           this.m_txtListEntryPersonGXBSF.TabIndex = 430;
           this.m_txtListEntryPersonGXBSF.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
           // 
           // m_lbEntryPersonGXBSF
           // 
           this.m_lbEntryPersonGXBSF.AutoSize = true;
           this.m_lbEntryPersonGXBSF.Location = new System.Drawing.Point(691, 373);
           this.m_lbEntryPersonGXBSF.Name = "m_lbEntryPersonGXBSF";
           this.m_lbEntryPersonGXBSF.Size = new System.Drawing.Size(60, 20);
           this.m_lbEntryPersonGXBSF.TabIndex = 198;
           this.m_lbEntryPersonGXBSF.Text = "*录入人:";
           // 
           // m_txtGXBRecord
           // 
           this.m_txtGXBRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.m_txtGXBRecord.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.CurrentField;
           this.m_txtGXBRecord.Font = new System.Drawing.Font("宋体", 10.5f);
           this.m_txtGXBRecord.Location = new System.Drawing.Point(474, 373);
           this.m_txtGXBRecord.m_blnFocuseShow = true;
           this.m_txtGXBRecord.m_blnIsReGetData = false;
           this.m_txtGXBRecord.m_blnPagination = true;
           this.m_txtGXBRecord.m_BlnSendTabSelectOK = true;
           this.m_txtGXBRecord.m_dtbDataSourse = null;
           this.m_txtGXBRecord.m_intDelayTime = 100;
           this.m_txtGXBRecord.m_intPageRows = 10;
           this.m_txtGXBRecord.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
           this.m_txtGXBRecord.m_listViewSize = new System.Drawing.Point(220, 110);
           this.m_txtGXBRecord.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
           this.m_txtGXBRecord.m_strSaveField = "empid_chr";
           this.m_txtGXBRecord.m_strShowField = "lastname_vchr";
           this.m_txtGXBRecord.m_strSQL = null;
           this.m_txtGXBRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_txtGXBRecord.Name = "m_txtGXBRecord";
           this.m_txtGXBRecord.RightToLeft = System.Windows.Forms.RightToLeft.No;
           this.m_txtGXBRecord.Size = new System.Drawing.Size(159, 23);
           this.m_txtGXBRecord.TabIndex = 420;
           this.m_txtGXBRecord.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
           // 
           // label116
           // 
           this.label116.AutoSize = true;
           this.label116.Location = new System.Drawing.Point(366, 373);
           this.label116.Name = "label116";
           this.label116.Size = new System.Drawing.Size(102, 20);
           this.label116.TabIndex = 196;
           this.label116.Text = "*随访医生签名:";
           // 
           // m_dtpGXBNextDate
           // 
           this.m_dtpGXBNextDate.Font = new System.Drawing.Font("微软雅黑", 10.5f);
           this.m_dtpGXBNextDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
           this.m_dtpGXBNextDate.Location = new System.Drawing.Point(147, 371);
           this.m_dtpGXBNextDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
           this.m_dtpGXBNextDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_dtpGXBNextDate.Mask = "0000年90月90日";
           this.m_dtpGXBNextDate.Name = "m_dtpGXBNextDate";
           this.m_dtpGXBNextDate.Size = new System.Drawing.Size(148, 26);
           this.m_dtpGXBNextDate.TabIndex = 410;
           this.m_dtpGXBNextDate.ValidatingType = typeof(System.DateTime);
           // 
           // label117
           // 
           this.label117.AutoSize = true;
           this.label117.Location = new System.Drawing.Point(39, 373);
           this.label117.Name = "label117";
           this.label117.Size = new System.Drawing.Size(102, 20);
           this.label117.TabIndex = 194;
           this.label117.Text = "*下次随访日期:";
           // 
           // m_tbpZLVisitRecord
           // 
           this.m_tbpZLVisitRecord.AutoScroll = true;
           this.m_tbpZLVisitRecord.BackColor = System.Drawing.Color.White;
           this.m_tbpZLVisitRecord.Controls.Add(this.tabControl4);
           this.m_tbpZLVisitRecord.Location = new System.Drawing.Point(4, 38);
           this.m_tbpZLVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_tbpZLVisitRecord.Name = "m_tbpZLVisitRecord";
           this.m_tbpZLVisitRecord.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.m_tbpZLVisitRecord.Size = new System.Drawing.Size(992, 243);
           this.m_tbpZLVisitRecord.TabIndex = 7;
           this.m_tbpZLVisitRecord.Text = "肿瘤患者随访记录";
           // 
           // tabControl4
           // 
           this.tabControl4.BackBolor = System.Drawing.Color.White;
           this.tabControl4.Controls.Add(this.m_tbpZL);
           this.tabControl4.Controls.Add(this.tabPage8);
           this.tabControl4.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
           this.tabControl4.ItemSize = new System.Drawing.Size(90, 25);
           this.tabControl4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
           this.tabControl4.Location = new System.Drawing.Point(3, 4);
           this.tabControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.tabControl4.Name = "tabControl4";
       }
    
        #endregion
    }
}
