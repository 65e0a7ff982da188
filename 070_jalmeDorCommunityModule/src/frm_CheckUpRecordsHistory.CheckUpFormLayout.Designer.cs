namespace jalmeDor.CommunityModule
{
    partial class frm_CheckUpRecordsHistory
    {
        private void InitializeComponentPart3()
        {
            this.m_chkYJZL_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYJZL_QT.Location = new System.Drawing.Point(362, 5);
            this.m_chkYJZL_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYJZL_QT.Name = "m_chkYJZL_QT";
            this.m_chkYJZL_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkYJZL_QT.TabIndex = 4;
            this.m_chkYJZL_QT.Text = "其他";
            this.m_chkYJZL_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkYJZL_HUANGJ
            // 
            this.m_chkYJZL_HUANGJ.AutoSize = true;
            this.m_chkYJZL_HUANGJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYJZL_HUANGJ.Location = new System.Drawing.Point(272, 5);
            this.m_chkYJZL_HUANGJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYJZL_HUANGJ.Name = "m_chkYJZL_HUANGJ";
            this.m_chkYJZL_HUANGJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYJZL_HUANGJ.TabIndex = 3;
            this.m_chkYJZL_HUANGJ.Text = "黄酒";
            this.m_chkYJZL_HUANGJ.UseVisualStyleBackColor = true;
            // 
            // m_txtListEntryPerson
            // 
            this.m_txtListEntryPerson.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByFilter;
            this.m_txtListEntryPerson.Location = new System.Drawing.Point(727, 26);
            this.m_txtListEntryPerson.m_blnFocuseShow = true;
            this.m_txtListEntryPerson.m_blnIsReGetData = false;
            this.m_txtListEntryPerson.m_blnPagination = false;
            this.m_txtListEntryPerson.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPerson.m_dtbDataSourse = null;
            this.m_txtListEntryPerson.m_intDelayTime = 100;
            this.m_txtListEntryPerson.m_intPageRows = 10;
            this.m_txtListEntryPerson.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Auto;
            this.m_txtListEntryPerson.m_listViewSize = new System.Drawing.Point(260, 125);
            this.m_txtListEntryPerson.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPerson.m_strSaveField = "empid_chr";
            this.m_txtListEntryPerson.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPerson.m_strSQL = null;
            this.m_txtListEntryPerson.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtListEntryPerson.Name = "m_txtListEntryPerson";
            this.m_txtListEntryPerson.Size = new System.Drawing.Size(176, 26);
            this.m_txtListEntryPerson.TabIndex = 2;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(1064, 795);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(23, 20);
            this.label67.TabIndex = 18;
            this.label67.Text = "年";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label208.ForeColor = System.Drawing.Color.Black;
            this.label208.Location = new System.Drawing.Point(349, 30);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(69, 19);
            this.label208.TabIndex = 42;
            this.label208.Text = "责任医生:";
            // 
            // m_txtZYBLQK_CYSJ
            // 
            this.m_txtZYBLQK_CYSJ.Enabled = false;
            this.m_txtZYBLQK_CYSJ.Location = new System.Drawing.Point(967, 792);
            this.m_txtZYBLQK_CYSJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtZYBLQK_CYSJ.MaxLength = 2;
            this.m_txtZYBLQK_CYSJ.Name = "m_txtZYBLQK_CYSJ";
            this.m_txtZYBLQK_CYSJ.Size = new System.Drawing.Size(92, 26);
            this.m_txtZYBLQK_CYSJ.TabIndex = 6;
            // 
            // m_txtListCreateDoc
            // 
            this.m_txtListCreateDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByFilter;
            this.m_txtListCreateDoc.Location = new System.Drawing.Point(423, 27);
            this.m_txtListCreateDoc.m_blnFocuseShow = true;
            this.m_txtListCreateDoc.m_blnIsReGetData = false;
            this.m_txtListCreateDoc.m_blnPagination = false;
            this.m_txtListCreateDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListCreateDoc.m_dtbDataSourse = null;
            this.m_txtListCreateDoc.m_intDelayTime = 100;
            this.m_txtListCreateDoc.m_intPageRows = 10;
            this.m_txtListCreateDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Auto;
            this.m_txtListCreateDoc.m_listViewSize = new System.Drawing.Point(260, 125);
            this.m_txtListCreateDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListCreateDoc.m_strSaveField = "empid_chr";
            this.m_txtListCreateDoc.m_strShowField = "lastname_vchr";
            this.m_txtListCreateDoc.m_strSQL = null;
            this.m_txtListCreateDoc.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtListCreateDoc.Name = "m_txtListCreateDoc";
            this.m_txtListCreateDoc.Size = new System.Drawing.Size(176, 26);
            this.m_txtListCreateDoc.TabIndex = 1;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(87, 795);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(96, 20);
            this.label63.TabIndex = 15;
            this.label63.Text = "职业暴露情况:";
            // 
            // m_cboDLFS
            // 
            this.m_cboDLFS.AccessibleDescription = "";
            this.m_cboDLFS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDLFS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDLFS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDLFS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDLFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDLFS.Enabled = false;
            this.m_cboDLFS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDLFS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDLFS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_cboDLFS.ListBackColor = System.Drawing.Color.White;
            this.m_cboDLFS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDLFS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDLFS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDLFS.Location = new System.Drawing.Point(490, 498);
            this.m_cboDLFS.m_BlnEnableItemEventMenu = true;
            this.m_cboDLFS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboDLFS.MaxLength = 200;
            this.m_cboDLFS.Name = "m_cboDLFS";
            this.m_cboDLFS.SelectedIndex = -1;
            this.m_cboDLFS.SelectedItem = null;
            this.m_cboDLFS.SelectionStart = 0;
            this.m_cboDLFS.Size = new System.Drawing.Size(314, 26);
            this.m_cboDLFS.TabIndex = 22;
            this.m_cboDLFS.TextBackColor = System.Drawing.Color.White;
            this.m_cboDLFS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboJCDLSJ
            // 
            this.m_cboJCDLSJ.AccessibleDescription = "";
            this.m_cboJCDLSJ.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJCDLSJ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJCDLSJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJCDLSJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJCDLSJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJCDLSJ.Enabled = false;
            this.m_cboJCDLSJ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJCDLSJ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJCDLSJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboJCDLSJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJCDLSJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJCDLSJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJCDLSJ.Location = new System.Drawing.Point(271, 497);
            this.m_cboJCDLSJ.m_BlnEnableItemEventMenu = true;
            this.m_cboJCDLSJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJCDLSJ.MaxLength = 4;
            this.m_cboJCDLSJ.Name = "m_cboJCDLSJ";
            this.m_cboJCDLSJ.SelectedIndex = -1;
            this.m_cboJCDLSJ.SelectedItem = null;
            this.m_cboJCDLSJ.SelectionStart = 0;
            this.m_cboJCDLSJ.Size = new System.Drawing.Size(88, 26);
            this.m_cboJCDLSJ.TabIndex = 21;
            this.m_cboJCDLSJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboJCDLSJ.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_chkYSXG_SSWZ);
            this.panel8.Controls.Add(this.m_chkYSXG_HSJH);
            this.panel8.Controls.Add(this.m_chkYSXG_HSWZ);
            this.panel8.Controls.Add(this.m_chkYSXG_ST);
            this.panel8.Controls.Add(this.m_chkYSXG_SY);
            this.panel8.Controls.Add(this.m_chkYSXG_SYOU);
            this.panel8.Location = new System.Drawing.Point(190, 528);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(651, 31);
            this.panel8.TabIndex = 24;
            // 
            // m_chkYSXG_SSWZ
            // 
            this.m_chkYSXG_SSWZ.AutoSize = true;
            this.m_chkYSXG_SSWZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_SSWZ.Location = new System.Drawing.Point(238, 4);
            this.m_chkYSXG_SSWZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_SSWZ.Name = "m_chkYSXG_SSWZ";
            this.m_chkYSXG_SSWZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkYSXG_SSWZ.TabIndex = 2;
            this.m_chkYSXG_SSWZ.Text = "素食为主";
            this.m_chkYSXG_SSWZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYSXG_HSJH
            // 
            this.m_chkYSXG_HSJH.AutoSize = true;
            this.m_chkYSXG_HSJH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_HSJH.Location = new System.Drawing.Point(8, 4);
            this.m_chkYSXG_HSJH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_HSJH.Name = "m_chkYSXG_HSJH";
            this.m_chkYSXG_HSJH.Size = new System.Drawing.Size(81, 24);
            this.m_chkYSXG_HSJH.TabIndex = 0;
            this.m_chkYSXG_HSJH.Text = "荤素均衡";
            this.m_chkYSXG_HSJH.UseVisualStyleBackColor = true;
            // 
            // m_chkYSXG_HSWZ
            // 
            this.m_chkYSXG_HSWZ.AutoSize = true;
            this.m_chkYSXG_HSWZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_HSWZ.Location = new System.Drawing.Point(122, 4);
            this.m_chkYSXG_HSWZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_HSWZ.Name = "m_chkYSXG_HSWZ";
            this.m_chkYSXG_HSWZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkYSXG_HSWZ.TabIndex = 1;
            this.m_chkYSXG_HSWZ.Text = "荤食为主";
            this.m_chkYSXG_HSWZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYSXG_ST
            // 
            this.m_chkYSXG_ST.AutoSize = true;
            this.m_chkYSXG_ST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_ST.Location = new System.Drawing.Point(544, 4);
            this.m_chkYSXG_ST.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_ST.Name = "m_chkYSXG_ST";
            this.m_chkYSXG_ST.Size = new System.Drawing.Size(53, 24);
            this.m_chkYSXG_ST.TabIndex = 5;
            this.m_chkYSXG_ST.Text = "嗜糖";
            this.m_chkYSXG_ST.UseVisualStyleBackColor = true;
            // 
            // m_chkYSXG_SY
            // 
            this.m_chkYSXG_SY.AutoSize = true;
            this.m_chkYSXG_SY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_SY.Location = new System.Drawing.Point(355, 4);
            this.m_chkYSXG_SY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_SY.Name = "m_chkYSXG_SY";
            this.m_chkYSXG_SY.Size = new System.Drawing.Size(53, 24);
            this.m_chkYSXG_SY.TabIndex = 3;
            this.m_chkYSXG_SY.Text = "嗜盐";
            this.m_chkYSXG_SY.UseVisualStyleBackColor = true;
            // 
            // m_chkYSXG_SYOU
            // 
            this.m_chkYSXG_SYOU.AutoSize = true;
            this.m_chkYSXG_SYOU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSXG_SYOU.Location = new System.Drawing.Point(447, 4);
            this.m_chkYSXG_SYOU.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYSXG_SYOU.Name = "m_chkYSXG_SYOU";
            this.m_chkYSXG_SYOU.Size = new System.Drawing.Size(53, 24);
            this.m_chkYSXG_SYOU.TabIndex = 4;
            this.m_chkYSXG_SYOU.Text = "嗜油";
            this.m_chkYSXG_SYOU.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_rdbDLPL_BDL);
            this.panel7.Controls.Add(this.m_rdbDLPL_OE);
            this.panel7.Controls.Add(this.m_rdbDLPL_MZ);
            this.panel7.Controls.Add(this.m_rdbDLPL_MT);
            this.panel7.Location = new System.Drawing.Point(269, 457);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(453, 33);
            this.panel7.TabIndex = 19;
            // 
            // m_rdbDLPL_BDL
            // 
            this.m_rdbDLPL_BDL.AutoSize = true;
            this.m_rdbDLPL_BDL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDLPL_BDL.Location = new System.Drawing.Point(364, 4);
            this.m_rdbDLPL_BDL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDLPL_BDL.Name = "m_rdbDLPL_BDL";
            this.m_rdbDLPL_BDL.Size = new System.Drawing.Size(68, 24);
            this.m_rdbDLPL_BDL.TabIndex = 3;
            this.m_rdbDLPL_BDL.TabStop = true;
            this.m_rdbDLPL_BDL.Text = "不锻炼";
            this.m_rdbDLPL_BDL.UseVisualStyleBackColor = true;
            // 
            // m_rdbDLPL_OE
            // 
            this.m_rdbDLPL_OE.AutoSize = true;
            this.m_rdbDLPL_OE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDLPL_OE.Location = new System.Drawing.Point(271, 4);
            this.m_rdbDLPL_OE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDLPL_OE.Name = "m_rdbDLPL_OE";
            this.m_rdbDLPL_OE.Size = new System.Drawing.Size(54, 24);
            this.m_rdbDLPL_OE.TabIndex = 2;
            this.m_rdbDLPL_OE.TabStop = true;
            this.m_rdbDLPL_OE.Text = "偶尔";
            this.m_rdbDLPL_OE.UseVisualStyleBackColor = true;
            // 
            // m_rdbDLPL_MZ
            // 
            this.m_rdbDLPL_MZ.AutoSize = true;
            this.m_rdbDLPL_MZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDLPL_MZ.Location = new System.Drawing.Point(115, 4);
            this.m_rdbDLPL_MZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDLPL_MZ.Name = "m_rdbDLPL_MZ";
            this.m_rdbDLPL_MZ.Size = new System.Drawing.Size(110, 24);
            this.m_rdbDLPL_MZ.TabIndex = 1;
            this.m_rdbDLPL_MZ.TabStop = true;
            this.m_rdbDLPL_MZ.Text = "每周一次以上";
            this.m_rdbDLPL_MZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbDLPL_MT
            // 
            this.m_rdbDLPL_MT.AutoSize = true;
            this.m_rdbDLPL_MT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDLPL_MT.Location = new System.Drawing.Point(12, 4);
            this.m_rdbDLPL_MT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDLPL_MT.Name = "m_rdbDLPL_MT";
            this.m_rdbDLPL_MT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbDLPL_MT.TabIndex = 0;
            this.m_rdbDLPL_MT.TabStop = true;
            this.m_rdbDLPL_MT.Text = "每天";
            this.m_rdbDLPL_MT.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_rdbXYZK_XY);
            this.panel6.Controls.Add(this.m_rdbXYZK_YJY);
            this.panel6.Controls.Add(this.m_rdbXYZK_CBXY);
            this.panel6.Location = new System.Drawing.Point(273, 559);
            this.panel6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(529, 36);
            this.panel6.TabIndex = 25;
            // 
            // m_rdbXYZK_XY
            // 
            this.m_rdbXYZK_XY.AutoSize = true;
            this.m_rdbXYZK_XY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXYZK_XY.Location = new System.Drawing.Point(274, 6);
            this.m_rdbXYZK_XY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXYZK_XY.Name = "m_rdbXYZK_XY";
            this.m_rdbXYZK_XY.Size = new System.Drawing.Size(54, 24);
            this.m_rdbXYZK_XY.TabIndex = 2;
            this.m_rdbXYZK_XY.TabStop = true;
            this.m_rdbXYZK_XY.Text = "吸烟";
            this.m_rdbXYZK_XY.UseVisualStyleBackColor = true;
            // 
            // m_rdbXYZK_YJY
            // 
            this.m_rdbXYZK_YJY.AutoSize = true;
            this.m_rdbXYZK_YJY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXYZK_YJY.Location = new System.Drawing.Point(146, 6);
            this.m_rdbXYZK_YJY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXYZK_YJY.Name = "m_rdbXYZK_YJY";
            this.m_rdbXYZK_YJY.Size = new System.Drawing.Size(68, 24);
            this.m_rdbXYZK_YJY.TabIndex = 1;
            this.m_rdbXYZK_YJY.TabStop = true;
            this.m_rdbXYZK_YJY.Text = "已戒烟";
            this.m_rdbXYZK_YJY.UseVisualStyleBackColor = true;
            // 
            // m_rdbXYZK_CBXY
            // 
            this.m_rdbXYZK_CBXY.AutoSize = true;
            this.m_rdbXYZK_CBXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXYZK_CBXY.Location = new System.Drawing.Point(16, 6);
            this.m_rdbXYZK_CBXY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXYZK_CBXY.Name = "m_rdbXYZK_CBXY";
            this.m_rdbXYZK_CBXY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbXYZK_CBXY.TabIndex = 0;
            this.m_rdbXYZK_CBXY.TabStop = true;
            this.m_rdbXYZK_CBXY.Text = "从不吸烟";
            this.m_rdbXYZK_CBXY.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_txtQGZT_ZF);
            this.panel5.Controls.Add(this.m_rdbQGZT_YANGX);
            this.panel5.Controls.Add(this.m_rdbQGZT_YX);
            this.panel5.Location = new System.Drawing.Point(259, 410);
            this.panel5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(703, 34);
            this.panel5.TabIndex = 18;
            // 
            // m_txtQGZT_ZF
            // 
            this.m_txtQGZT_ZF.Enabled = false;
            this.m_txtQGZT_ZF.Location = new System.Drawing.Point(598, 4);
            this.m_txtQGZT_ZF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQGZT_ZF.MaxLength = 4;
            this.m_txtQGZT_ZF.Name = "m_txtQGZT_ZF";
            this.m_txtQGZT_ZF.Size = new System.Drawing.Size(91, 26);
            this.m_txtQGZT_ZF.TabIndex = 2;
            // 
            // m_rdbQGZT_YANGX
            // 
            this.m_rdbQGZT_YANGX.AutoSize = true;
            this.m_rdbQGZT_YANGX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQGZT_YANGX.Location = new System.Drawing.Point(127, 5);
            this.m_rdbQGZT_YANGX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQGZT_YANGX.Name = "m_rdbQGZT_YANGX";
            this.m_rdbQGZT_YANGX.Size = new System.Drawing.Size(264, 24);
            this.m_rdbQGZT_YANGX.TabIndex = 1;
            this.m_rdbQGZT_YANGX.TabStop = true;
            this.m_rdbQGZT_YANGX.Text = "粗筛阳性，老年人抑郁评分检查，总分";
            this.m_rdbQGZT_YANGX.UseVisualStyleBackColor = true;
            // 
            // m_rdbQGZT_YX
            // 
            this.m_rdbQGZT_YX.AutoSize = true;
            this.m_rdbQGZT_YX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQGZT_YX.Location = new System.Drawing.Point(10, 5);
            this.m_rdbQGZT_YX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQGZT_YX.Name = "m_rdbQGZT_YX";
            this.m_rdbQGZT_YX.Size = new System.Drawing.Size(82, 24);
            this.m_rdbQGZT_YX.TabIndex = 0;
            this.m_rdbQGZT_YX.TabStop = true;
            this.m_rdbQGZT_YX.Text = "粗筛阴性";
            this.m_rdbQGZT_YX.UseVisualStyleBackColor = true;
            // 
            // m_txtMZBDXYTS
            // 
            this.m_txtMZBDXYTS.Enabled = false;
            this.m_txtMZBDXYTS.Location = new System.Drawing.Point(945, 603);
            this.m_txtMZBDXYTS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtMZBDXYTS.MaxLength = 2;
            this.m_txtMZBDXYTS.Name = "m_txtMZBDXYTS";
            this.m_txtMZBDXYTS.Size = new System.Drawing.Size(83, 26);
            this.m_txtMZBDXYTS.TabIndex = 30;
            // 
            // m_txtXYZK_JYNL
            // 
            this.m_txtXYZK_JYNL.Enabled = false;
            this.m_txtXYZK_JYNL.Location = new System.Drawing.Point(486, 604);
            this.m_txtXYZK_JYNL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtXYZK_JYNL.MaxLength = 2;
            this.m_txtXYZK_JYNL.Name = "m_txtXYZK_JYNL";
            this.m_txtXYZK_JYNL.Size = new System.Drawing.Size(91, 26);
            this.m_txtXYZK_JYNL.TabIndex = 28;
            // 
            // m_txtXYZK_XYNL
            // 
            this.m_txtXYZK_XYNL.Enabled = false;
            this.m_txtXYZK_XYNL.Location = new System.Drawing.Point(275, 604);
            this.m_txtXYZK_XYNL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtXYZK_XYNL.MaxLength = 2;
            this.m_txtXYZK_XYNL.Name = "m_txtXYZK_XYNL";
            this.m_txtXYZK_XYNL.Size = new System.Drawing.Size(91, 26);
            this.m_txtXYZK_XYNL.TabIndex = 27;
            // 
            // m_txtJTXWSJ
            // 
            this.m_txtJTXWSJ.Location = new System.Drawing.Point(940, 497);
            this.m_txtJTXWSJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtJTXWSJ.MaxLength = 4;
            this.m_txtJTXWSJ.Name = "m_txtJTXWSJ";
            this.m_txtJTXWSJ.Size = new System.Drawing.Size(91, 26);
            this.m_txtJTXWSJ.TabIndex = 23;
            // 
            // m_txtMCDLSJ
            // 
            this.m_txtMCDLSJ.Enabled = false;
            this.m_txtMCDLSJ.Location = new System.Drawing.Point(840, 460);
            this.m_txtMCDLSJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtMCDLSJ.MaxLength = 4;
            this.m_txtMCDLSJ.Name = "m_txtMCDLSJ";
            this.m_txtMCDLSJ.Size = new System.Drawing.Size(91, 26);
            this.m_txtMCDLSJ.TabIndex = 20;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_txtJJNL);
            this.panel10.Controls.Add(this.label58);
            this.panel10.Controls.Add(this.m_rdbSFJJ_YJJ);
            this.panel10.Controls.Add(this.m_rdbSFJJ_WJJ);
            this.panel10.Location = new System.Drawing.Point(276, 673);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(695, 35);
            this.panel10.TabIndex = 1;
            // 
            // m_txtJJNL
            // 
            this.m_txtJJNL.Enabled = false;
            this.m_txtJJNL.Location = new System.Drawing.Point(236, 4);
            this.m_txtJJNL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtJJNL.MaxLength = 2;
            this.m_txtJJNL.Name = "m_txtJJNL";
            this.m_txtJJNL.Size = new System.Drawing.Size(91, 26);
            this.m_txtJJNL.TabIndex = 2;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(332, 7);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(23, 20);
            this.label58.TabIndex = 18;
            this.label58.Text = "岁";
            // 
            // m_rdbSFJJ_YJJ
            // 
            this.m_rdbSFJJ_YJJ.AutoSize = true;
            this.m_rdbSFJJ_YJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFJJ_YJJ.Location = new System.Drawing.Point(92, 5);
            this.m_rdbSFJJ_YJJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSFJJ_YJJ.Name = "m_rdbSFJJ_YJJ";
            this.m_rdbSFJJ_YJJ.Size = new System.Drawing.Size(138, 24);
            this.m_rdbSFJJ_YJJ.TabIndex = 1;
            this.m_rdbSFJJ_YJJ.TabStop = true;
            this.m_rdbSFJJ_YJJ.Text = "已戒酒，戒酒年龄";
            this.m_rdbSFJJ_YJJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFJJ_WJJ
            // 
            this.m_rdbSFJJ_WJJ.AutoSize = true;
            this.m_rdbSFJJ_WJJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFJJ_WJJ.Location = new System.Drawing.Point(10, 5);
            this.m_rdbSFJJ_WJJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSFJJ_WJJ.Name = "m_rdbSFJJ_WJJ";
            this.m_rdbSFJJ_WJJ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbSFJJ_WJJ.TabIndex = 0;
            this.m_rdbSFJJ_WJJ.TabStop = true;
            this.m_rdbSFJJ_WJJ.Text = "未戒酒";
            this.m_rdbSFJJ_WJJ.UseVisualStyleBackColor = true;
            // 
            // m_txtXYZK_RXYL
            // 
            this.m_txtXYZK_RXYL.Enabled = false;
            this.m_txtXYZK_RXYL.Location = new System.Drawing.Point(940, 564);
            this.m_txtXYZK_RXYL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtXYZK_RXYL.MaxLength = 2;
            this.m_txtXYZK_RXYL.Name = "m_txtXYZK_RXYL";
            this.m_txtXYZK_RXYL.Size = new System.Drawing.Size(91, 26);
            this.m_txtXYZK_RXYL.TabIndex = 26;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_rdbSFZJ_F);
            this.panel11.Controls.Add(this.m_rdbSFZJ_S);
            this.panel11.Location = new System.Drawing.Point(564, 712);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(168, 32);
            this.panel11.TabIndex = 2;
            // 
            // m_rdbSFZJ_F
            // 
            this.m_rdbSFZJ_F.AutoSize = true;
            this.m_rdbSFZJ_F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFZJ_F.Location = new System.Drawing.Point(83, 4);
            this.m_rdbSFZJ_F.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSFZJ_F.Name = "m_rdbSFZJ_F";
            this.m_rdbSFZJ_F.Size = new System.Drawing.Size(40, 24);
            this.m_rdbSFZJ_F.TabIndex = 1;
            this.m_rdbSFZJ_F.TabStop = true;
            this.m_rdbSFZJ_F.Text = "否";
            this.m_rdbSFZJ_F.UseVisualStyleBackColor = true;
            // 
            // m_rdbSFZJ_S
            // 
            this.m_rdbSFZJ_S.AutoSize = true;
            this.m_rdbSFZJ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFZJ_S.Location = new System.Drawing.Point(13, 4);
            this.m_rdbSFZJ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSFZJ_S.Name = "m_rdbSFZJ_S";
            this.m_rdbSFZJ_S.Size = new System.Drawing.Size(40, 24);
            this.m_rdbSFZJ_S.TabIndex = 0;
            this.m_rdbSFZJ_S.TabStop = true;
            this.m_rdbSFZJ_S.Text = "是";
            this.m_rdbSFZJ_S.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_txtRZGN_ZF);
            this.panel4.Controls.Add(this.m_rdbYZGN_YANGX);
            this.panel4.Controls.Add(this.m_rdbRZGN_YX);
            this.panel4.Location = new System.Drawing.Point(259, 371);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(704, 37);
            this.panel4.TabIndex = 17;
            // 
            // m_txtRZGN_ZF
            // 
            this.m_txtRZGN_ZF.Enabled = false;
            this.m_txtRZGN_ZF.Location = new System.Drawing.Point(599, 5);
            this.m_txtRZGN_ZF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtRZGN_ZF.MaxLength = 4;
            this.m_txtRZGN_ZF.Name = "m_txtRZGN_ZF";
            this.m_txtRZGN_ZF.Size = new System.Drawing.Size(91, 26);
            this.m_txtRZGN_ZF.TabIndex = 2;
            // 
            // m_rdbYZGN_YANGX
            // 
            this.m_rdbYZGN_YANGX.AutoSize = true;
            this.m_rdbYZGN_YANGX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYZGN_YANGX.Location = new System.Drawing.Point(127, 6);
            this.m_rdbYZGN_YANGX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYZGN_YANGX.Name = "m_rdbYZGN_YANGX";
            this.m_rdbYZGN_YANGX.Size = new System.Drawing.Size(250, 24);
            this.m_rdbYZGN_YANGX.TabIndex = 1;
            this.m_rdbYZGN_YANGX.TabStop = true;
            this.m_rdbYZGN_YANGX.Text = "粗筛阳性，简易智力状态检查，总分";
            this.m_rdbYZGN_YANGX.UseVisualStyleBackColor = true;
            // 
            // m_rdbRZGN_YX
            // 
            this.m_rdbRZGN_YX.AutoSize = true;
            this.m_rdbRZGN_YX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRZGN_YX.Location = new System.Drawing.Point(10, 6);
            this.m_rdbRZGN_YX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbRZGN_YX.Name = "m_rdbRZGN_YX";
            this.m_rdbRZGN_YX.Size = new System.Drawing.Size(82, 24);
            this.m_rdbRZGN_YX.TabIndex = 0;
            this.m_rdbRZGN_YX.TabStop = true;
            this.m_rdbRZGN_YX.Text = "粗筛阴性";
            this.m_rdbRZGN_YX.UseVisualStyleBackColor = true;
            // 
            // m_txtYBZK_YTWBZ
            // 
            this.m_txtYBZK_YTWBZ.AccessibleDescription = "一般状况>>腰臀围比值";
            this.m_txtYBZK_YTWBZ.BackColor = System.Drawing.Color.White;
            this.m_txtYBZK_YTWBZ.Location = new System.Drawing.Point(474, 328);
            this.m_txtYBZK_YTWBZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_YTWBZ.MaxLength = 4;
            this.m_txtYBZK_YTWBZ.Name = "m_txtYBZK_YTWBZ";
            this.m_txtYBZK_YTWBZ.ReadOnly = true;
            this.m_txtYBZK_YTWBZ.Size = new System.Drawing.Size(91, 26);
            this.m_txtYBZK_YTWBZ.TabIndex = 16;
            // 
            // m_txtYBZK_TZZS
            // 
            this.m_txtYBZK_TZZS.AccessibleDescription = "一般状况>>体质指数";
            this.m_txtYBZK_TZZS.BackColor = System.Drawing.Color.White;
            this.m_txtYBZK_TZZS.Location = new System.Drawing.Point(474, 289);
            this.m_txtYBZK_TZZS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_TZZS.MaxLength = 5;
            this.m_txtYBZK_TZZS.Name = "m_txtYBZK_TZZS";
            this.m_txtYBZK_TZZS.ReadOnly = true;
            this.m_txtYBZK_TZZS.Size = new System.Drawing.Size(91, 26);
            this.m_txtYBZK_TZZS.TabIndex = 14;
            // 
            // m_txtYBZK_TUNW
            // 
            this.m_txtYBZK_TUNW.AccessibleDescription = "一般状况>>臀围";
            this.m_txtYBZK_TUNW.Location = new System.Drawing.Point(186, 328);
            this.m_txtYBZK_TUNW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_TUNW.MaxLength = 5;
            this.m_txtYBZK_TUNW.Name = "m_txtYBZK_TUNW";
            this.m_txtYBZK_TUNW.Size = new System.Drawing.Size(101, 26);
            this.m_txtYBZK_TUNW.TabIndex = 15;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(424, 718);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(135, 20);
            this.label61.TabIndex = 15;
            this.label61.Text = "近一年内是否曾醉酒";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.m_rdbKC_BZ);
            this.panel17.Controls.Add(this.m_rdbKC_JL);
            this.panel17.Controls.Add(this.m_rdbKC_FG);
            this.panel17.Controls.Add(this.m_rdbKC_CB);
            this.panel17.Controls.Add(this.m_rdbKC_HY);
            this.panel17.Location = new System.Drawing.Point(331, 951);
            this.panel17.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(470, 32);
            this.panel17.TabIndex = 13;
            // 
            // m_rdbKC_BZ
            // 
            this.m_rdbKC_BZ.AutoSize = true;
            this.m_rdbKC_BZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbKC_BZ.Location = new System.Drawing.Point(363, 4);
            this.m_rdbKC_BZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbKC_BZ.Name = "m_rdbKC_BZ";
            this.m_rdbKC_BZ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbKC_BZ.TabIndex = 4;
            this.m_rdbKC_BZ.TabStop = true;
            this.m_rdbKC_BZ.Text = "疱疹";
            this.m_rdbKC_BZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbKC_JL
            // 
            this.m_rdbKC_JL.AutoSize = true;
            this.m_rdbKC_JL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbKC_JL.Location = new System.Drawing.Point(274, 4);
            this.m_rdbKC_JL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbKC_JL.Name = "m_rdbKC_JL";
            this.m_rdbKC_JL.Size = new System.Drawing.Size(54, 24);
            this.m_rdbKC_JL.TabIndex = 3;
            this.m_rdbKC_JL.TabStop = true;
            this.m_rdbKC_JL.Text = "皲裂";
            this.m_rdbKC_JL.UseVisualStyleBackColor = true;
            // 
            // m_rdbKC_FG
            // 
            this.m_rdbKC_FG.AutoSize = true;
            this.m_rdbKC_FG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbKC_FG.Location = new System.Drawing.Point(189, 4);
            this.m_rdbKC_FG.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbKC_FG.Name = "m_rdbKC_FG";
            this.m_rdbKC_FG.Size = new System.Drawing.Size(54, 24);
            this.m_rdbKC_FG.TabIndex = 2;
            this.m_rdbKC_FG.TabStop = true;
            this.m_rdbKC_FG.Text = "发干";
            this.m_rdbKC_FG.UseVisualStyleBackColor = true;
            // 
            // m_rdbKC_CB
            // 
            this.m_rdbKC_CB.AutoSize = true;
            this.m_rdbKC_CB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbKC_CB.Location = new System.Drawing.Point(98, 4);
            this.m_rdbKC_CB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbKC_CB.Name = "m_rdbKC_CB";
            this.m_rdbKC_CB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbKC_CB.TabIndex = 1;
            this.m_rdbKC_CB.TabStop = true;
            this.m_rdbKC_CB.Text = "苍白";
            this.m_rdbKC_CB.UseVisualStyleBackColor = true;
            // 
            // m_rdbKC_HY
            // 
            this.m_rdbKC_HY.AutoSize = true;
            this.m_rdbKC_HY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbKC_HY.Location = new System.Drawing.Point(13, 4);
            this.m_rdbKC_HY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbKC_HY.Name = "m_rdbKC_HY";
            this.m_rdbKC_HY.Size = new System.Drawing.Size(54, 24);
            this.m_rdbKC_HY.TabIndex = 0;
            this.m_rdbKC_HY.TabStop = true;
            this.m_rdbKC_HY.Text = "红润";
            this.m_rdbKC_HY.UseVisualStyleBackColor = true;
            // 
            // m_txtYBZK_YW
            // 
            this.m_txtYBZK_YW.AccessibleDescription = "一般状况>>腰围";
            this.m_txtYBZK_YW.Location = new System.Drawing.Point(186, 289);
            this.m_txtYBZK_YW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_YW.MaxLength = 5;
            this.m_txtYBZK_YW.Name = "m_txtYBZK_YW";
            this.m_txtYBZK_YW.Size = new System.Drawing.Size(101, 26);
            this.m_txtYBZK_YW.TabIndex = 13;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(194, 679);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(77, 20);
            this.label57.TabIndex = 15;
            this.label57.Text = "是 否 戒 酒";
            // 
            // m_txtYBZK_TZ
            // 
            this.m_txtYBZK_TZ.AccessibleDescription = "一般状况>>体重";
            this.m_txtYBZK_TZ.Location = new System.Drawing.Point(475, 249);
            this.m_txtYBZK_TZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_TZ.MaxLength = 5;
            this.m_txtYBZK_TZ.Name = "m_txtYBZK_TZ";
            this.m_txtYBZK_TZ.Size = new System.Drawing.Size(91, 26);
            this.m_txtYBZK_TZ.TabIndex = 12;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label74.Location = new System.Drawing.Point(108, 960);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(75, 14);
            this.label74.TabIndex = 11;
            this.label74.Text = "脏器功能:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(203, 956);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(68, 20);
            this.label75.TabIndex = 12;
            this.label75.Text = "口       腔:";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(274, 956);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(52, 20);
            this.label76.TabIndex = 12;
            this.label76.Text = "口   唇:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_rdbYJPL_MT);
            this.panel9.Controls.Add(this.m_rdbYJPL_JC);
            this.panel9.Controls.Add(this.m_rdbYJPL_OE);
            this.panel9.Controls.Add(this.m_rdbYJPL_CB);
            this.panel9.Controls.Add(this.label55);
            this.panel9.Controls.Add(this.label56);
            this.panel9.Controls.Add(this.m_txtRYJL);
            this.panel9.Location = new System.Drawing.Point(276, 640);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(695, 33);
            this.panel9.TabIndex = 0;
            // 
            // m_rdbYJPL_MT
            // 
            this.m_rdbYJPL_MT.AutoSize = true;
            this.m_rdbYJPL_MT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYJPL_MT.Location = new System.Drawing.Point(264, 4);
            this.m_rdbYJPL_MT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYJPL_MT.Name = "m_rdbYJPL_MT";
            this.m_rdbYJPL_MT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYJPL_MT.TabIndex = 0;
            this.m_rdbYJPL_MT.TabStop = true;
            this.m_rdbYJPL_MT.Text = "每天";
            this.m_rdbYJPL_MT.UseVisualStyleBackColor = true;
            // 
            // m_rdbYJPL_JC
            // 
            this.m_rdbYJPL_JC.AutoSize = true;
            this.m_rdbYJPL_JC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYJPL_JC.Location = new System.Drawing.Point(178, 4);
            this.m_rdbYJPL_JC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYJPL_JC.Name = "m_rdbYJPL_JC";
            this.m_rdbYJPL_JC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYJPL_JC.TabIndex = 0;
            this.m_rdbYJPL_JC.TabStop = true;
            this.m_rdbYJPL_JC.Text = "经常";
            this.m_rdbYJPL_JC.UseVisualStyleBackColor = true;
            // 
            // m_rdbYJPL_OE
            // 
            this.m_rdbYJPL_OE.AutoSize = true;
            this.m_rdbYJPL_OE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYJPL_OE.Location = new System.Drawing.Point(93, 4);
            this.m_rdbYJPL_OE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYJPL_OE.Name = "m_rdbYJPL_OE";
            this.m_rdbYJPL_OE.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYJPL_OE.TabIndex = 0;
            this.m_rdbYJPL_OE.TabStop = true;
            this.m_rdbYJPL_OE.Text = "偶尔";
            this.m_rdbYJPL_OE.UseVisualStyleBackColor = true;
            // 
            // m_rdbYJPL_CB
            // 
            this.m_rdbYJPL_CB.AutoSize = true;
            this.m_rdbYJPL_CB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYJPL_CB.Location = new System.Drawing.Point(10, 4);
            this.m_rdbYJPL_CB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYJPL_CB.Name = "m_rdbYJPL_CB";
            this.m_rdbYJPL_CB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYJPL_CB.TabIndex = 0;
            this.m_rdbYJPL_CB.TabStop = true;
            this.m_rdbYJPL_CB.Text = "从不";
            this.m_rdbYJPL_CB.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(639, 7);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(23, 20);
            this.label55.TabIndex = 18;
            this.label55.Text = "两";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(437, 6);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(107, 20);
            this.label56.TabIndex = 17;
            this.label56.Text = "日饮酒量，平均";
            // 
            // m_txtRYJL
            // 
            this.m_txtRYJL.Enabled = false;
            this.m_txtRYJL.Location = new System.Drawing.Point(549, 3);
            this.m_txtRYJL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtRYJL.MaxLength = 4;
            this.m_txtRYJL.Name = "m_txtRYJL";
            this.m_txtRYJL.Size = new System.Drawing.Size(85, 26);
            this.m_txtRYJL.TabIndex = 1;
            // 
            // m_txtYBZK_SG
            // 
            this.m_txtYBZK_SG.AccessibleDescription = "一般状况>>身高";
            this.m_txtYBZK_SG.Location = new System.Drawing.Point(186, 249);
            this.m_txtYBZK_SG.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_SG.MaxLength = 5;
            this.m_txtYBZK_SG.Name = "m_txtYBZK_SG";
            this.m_txtYBZK_SG.Size = new System.Drawing.Size(101, 26);
            this.m_txtYBZK_SG.TabIndex = 11;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(103, 643);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 20);
            this.label52.TabIndex = 12;
            this.label52.Text = "饮 酒 情 况:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(194, 643);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(77, 20);
            this.label54.TabIndex = 15;
            this.label54.Text = "饮 酒 频 率";
            // 
            // m_txtYBZK_SZYR
            // 
            this.m_txtYBZK_SZYR.AccessibleDescription = "一般状况>>舒张压(右侧)";
            this.m_txtYBZK_SZYR.Location = new System.Drawing.Point(912, 211);
            this.m_txtYBZK_SZYR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_SZYR.MaxLength = 3;
            this.m_txtYBZK_SZYR.Name = "m_txtYBZK_SZYR";
            this.m_txtYBZK_SZYR.Size = new System.Drawing.Size(67, 26);
            this.m_txtYBZK_SZYR.TabIndex = 10;
            // 
            // m_txtYBZK_SZY
            // 
            this.m_txtYBZK_SZY.AccessibleDescription = "一般状况>>舒张压(左侧)";
            this.m_txtYBZK_SZY.Location = new System.Drawing.Point(566, 210);
            this.m_txtYBZK_SZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_SZY.MaxLength = 3;
            this.m_txtYBZK_SZY.Name = "m_txtYBZK_SZY";
            this.m_txtYBZK_SZY.Size = new System.Drawing.Size(67, 26);
            this.m_txtYBZK_SZY.TabIndex = 8;
            // 
            // m_txtYBZK_SSYR
            // 
            this.m_txtYBZK_SSYR.AccessibleDescription = "一般状况>>伸缩压(右侧)";
            this.m_txtYBZK_SSYR.Location = new System.Drawing.Point(822, 211);
            this.m_txtYBZK_SSYR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_SSYR.MaxLength = 3;
            this.m_txtYBZK_SSYR.Name = "m_txtYBZK_SSYR";
            this.m_txtYBZK_SSYR.Size = new System.Drawing.Size(67, 26);
            this.m_txtYBZK_SSYR.TabIndex = 9;
            // 
            // m_txtYBZK_SSY
            // 
            this.m_txtYBZK_SSY.AccessibleDescription = "一般状况>>伸缩压(左侧)";
            this.m_txtYBZK_SSY.Location = new System.Drawing.Point(476, 210);
            this.m_txtYBZK_SSY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_SSY.MaxLength = 3;
            this.m_txtYBZK_SSY.Name = "m_txtYBZK_SSY";
            this.m_txtYBZK_SSY.Size = new System.Drawing.Size(67, 26);
            this.m_txtYBZK_SSY.TabIndex = 7;
            // 
            // m_txtYBZK_HX
            // 
            this.m_txtYBZK_HX.AccessibleDescription = "一般状况>>呼吸";
            this.m_txtYBZK_HX.Location = new System.Drawing.Point(186, 210);
            this.m_txtYBZK_HX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_HX.MaxLength = 2;
            this.m_txtYBZK_HX.Name = "m_txtYBZK_HX";
            this.m_txtYBZK_HX.Size = new System.Drawing.Size(101, 26);
            this.m_txtYBZK_HX.TabIndex = 6;
            // 
            // m_txtYBZK_MB
            // 
            this.m_txtYBZK_MB.AccessibleDescription = "一般状况>>脉搏";
            this.m_txtYBZK_MB.Location = new System.Drawing.Point(477, 172);
            this.m_txtYBZK_MB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_MB.MaxLength = 3;
            this.m_txtYBZK_MB.Name = "m_txtYBZK_MB";
            this.m_txtYBZK_MB.Size = new System.Drawing.Size(91, 26);
            this.m_txtYBZK_MB.TabIndex = 5;
            // 
            // m_txtYBZK_TW
            // 
            this.m_txtYBZK_TW.AccessibleDescription = "一般状况>>体温";
            this.m_txtYBZK_TW.Location = new System.Drawing.Point(186, 172);
            this.m_txtYBZK_TW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYBZK_TW.MaxLength = 4;
            this.m_txtYBZK_TW.Name = "m_txtYBZK_TW";
            this.m_txtYBZK_TW.Size = new System.Drawing.Size(101, 26);
            this.m_txtYBZK_TW.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_cboZZ_QT);
            this.panel3.Controls.Add(this.m_chkZZ_QT);
            this.panel3.Controls.Add(this.m_chkZZ_RFZT);
            this.panel3.Controls.Add(this.m_chkZZ_EM);
            this.panel3.Controls.Add(this.m_chkZZ_TZXJ);
            this.panel3.Controls.Add(this.m_chkZZ_FX);
            this.panel3.Controls.Add(this.m_chkZZ_HXKN);
            this.panel3.Controls.Add(this.m_chkZZ_NJ);
            this.panel3.Controls.Add(this.m_chkZZ_XT);
            this.panel3.Controls.Add(this.m_chkZZ_XM);
            this.panel3.Controls.Add(this.m_chkZZ_YH);
            this.panel3.Controls.Add(this.m_chkZZ_DN);
            this.panel3.Controls.Add(this.m_chkZZ_BM);
            this.panel3.Controls.Add(this.m_chkZZ_KT);
            this.panel3.Controls.Add(this.m_chkZZ_SJMM);
            this.panel3.Controls.Add(this.m_chkZZ_XJ);
            this.panel3.Controls.Add(this.m_chkZZ_EXOT);
            this.panel3.Controls.Add(this.m_chkZZ_DY);
            this.panel3.Controls.Add(this.m_chkZZ_NT);
            this.panel3.Controls.Add(this.m_chkZZ_MXKS);
            this.panel3.Controls.Add(this.m_chkZZ_SLMH);
            this.panel3.Controls.Add(this.m_chkZZ_TY);
            this.panel3.Controls.Add(this.m_chkZZ_GJZT);
            this.panel3.Controls.Add(this.m_chkZZ_TT);
            this.panel3.Controls.Add(this.m_chkZZ_FL);
            this.panel3.Controls.Add(this.m_chkZZ_WZZ);
            this.panel3.Location = new System.Drawing.Point(112, 64);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1031, 103);
            this.panel3.TabIndex = 3;
            // 
            // m_cboZZ_QT
            // 
            this.m_cboZZ_QT.AccessibleDescription = "";
            this.m_cboZZ_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZZ_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZZ_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZZ_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZZ_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZZ_QT.Enabled = false;
            this.m_cboZZ_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZ_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZZ_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboZZ_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZZ_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZZ_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZZ_QT.Location = new System.Drawing.Point(307, 68);
            this.m_cboZZ_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboZZ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboZZ_QT.MaxLength = 200;
            this.m_cboZZ_QT.Name = "m_cboZZ_QT";
            this.m_cboZZ_QT.SelectedIndex = -1;
            this.m_cboZZ_QT.SelectedItem = null;
            this.m_cboZZ_QT.SelectionStart = 0;
            this.m_cboZZ_QT.Size = new System.Drawing.Size(698, 26);
            this.m_cboZZ_QT.TabIndex = 25;
            this.m_cboZZ_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboZZ_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkZZ_QT
            // 
            this.m_chkZZ_QT.AccessibleDescription = "症状>>其他";
            this.m_chkZZ_QT.AutoSize = true;
            this.m_chkZZ_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_QT.Location = new System.Drawing.Point(249, 68);
            this.m_chkZZ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_QT.Name = "m_chkZZ_QT";
            this.m_chkZZ_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_QT.TabIndex = 24;
            this.m_chkZZ_QT.Text = "其他";
            this.m_chkZZ_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_RFZT
            // 
            this.m_chkZZ_RFZT.AccessibleDescription = "症状>>乳房胀痛";
            this.m_chkZZ_RFZT.AutoSize = true;
            this.m_chkZZ_RFZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_RFZT.Location = new System.Drawing.Point(111, 68);
            this.m_chkZZ_RFZT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_RFZT.Name = "m_chkZZ_RFZT";
            this.m_chkZZ_RFZT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_RFZT.TabIndex = 23;
            this.m_chkZZ_RFZT.Text = "乳房胀痛";
            this.m_chkZZ_RFZT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_EM
            // 
            this.m_chkZZ_EM.AccessibleDescription = "症状>>耳鸣";
            this.m_chkZZ_EM.AutoSize = true;
            this.m_chkZZ_EM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_EM.Location = new System.Drawing.Point(7, 68);
            this.m_chkZZ_EM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_EM.Name = "m_chkZZ_EM";
            this.m_chkZZ_EM.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_EM.TabIndex = 22;
            this.m_chkZZ_EM.Text = "耳鸣";
            this.m_chkZZ_EM.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_TZXJ
            // 
            this.m_chkZZ_TZXJ.AccessibleDescription = "症状>>体重下降";
            this.m_chkZZ_TZXJ.AutoSize = true;
            this.m_chkZZ_TZXJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_TZXJ.Location = new System.Drawing.Point(7, 38);
            this.m_chkZZ_TZXJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_TZXJ.Name = "m_chkZZ_TZXJ";
            this.m_chkZZ_TZXJ.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_TZXJ.TabIndex = 11;
            this.m_chkZZ_TZXJ.Text = "体重下降";
            this.m_chkZZ_TZXJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_FX
            // 
            this.m_chkZZ_FX.AccessibleDescription = "症状>>腹泻";
            this.m_chkZZ_FX.AutoSize = true;
            this.m_chkZZ_FX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_FX.Location = new System.Drawing.Point(766, 38);
            this.m_chkZZ_FX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_FX.Name = "m_chkZZ_FX";
            this.m_chkZZ_FX.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_FX.TabIndex = 19;
            this.m_chkZZ_FX.Text = "腹泻";
            this.m_chkZZ_FX.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_HXKN
            // 
            this.m_chkZZ_HXKN.AccessibleDescription = "症状>>呼吸困难";
            this.m_chkZZ_HXKN.AutoSize = true;
            this.m_chkZZ_HXKN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_HXKN.Location = new System.Drawing.Point(750, 8);
            this.m_chkZZ_HXKN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_HXKN.Name = "m_chkZZ_HXKN";
            this.m_chkZZ_HXKN.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_HXKN.TabIndex = 8;
            this.m_chkZZ_HXKN.Text = "呼吸困难";
            this.m_chkZZ_HXKN.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_NJ
            // 
            this.m_chkZZ_NJ.AccessibleDescription = "症状>>尿急";
            this.m_chkZZ_NJ.AutoSize = true;
            this.m_chkZZ_NJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_NJ.Location = new System.Drawing.Point(522, 38);
            this.m_chkZZ_NJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_NJ.Name = "m_chkZZ_NJ";
            this.m_chkZZ_NJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_NJ.TabIndex = 16;
            this.m_chkZZ_NJ.Text = "尿急";
            this.m_chkZZ_NJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_XT
            // 
            this.m_chkZZ_XT.AccessibleDescription = "症状>>胸痛";
            this.m_chkZZ_XT.AutoSize = true;
            this.m_chkZZ_XT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_XT.Location = new System.Drawing.Point(450, 8);
            this.m_chkZZ_XT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_XT.Name = "m_chkZZ_XT";
            this.m_chkZZ_XT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_XT.TabIndex = 5;
            this.m_chkZZ_XT.Text = "胸痛";
            this.m_chkZZ_XT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_XM
            // 
            this.m_chkZZ_XM.AccessibleDescription = "症状>>胸闷";
            this.m_chkZZ_XM.AutoSize = true;
            this.m_chkZZ_XM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_XM.Location = new System.Drawing.Point(363, 7);
            this.m_chkZZ_XM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_XM.Name = "m_chkZZ_XM";
            this.m_chkZZ_XM.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_XM.TabIndex = 4;
            this.m_chkZZ_XM.Text = "胸闷";
            this.m_chkZZ_XM.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_YH
            // 
            this.m_chkZZ_YH.AccessibleDescription = "症状>>眼花";
            this.m_chkZZ_YH.AutoSize = true;
            this.m_chkZZ_YH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_YH.Location = new System.Drawing.Point(962, 38);
            this.m_chkZZ_YH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_YH.Name = "m_chkZZ_YH";
            this.m_chkZZ_YH.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_YH.TabIndex = 21;
            this.m_chkZZ_YH.Text = "眼花";
            this.m_chkZZ_YH.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_DN
            // 
            this.m_chkZZ_DN.AccessibleDescription = "症状>>多尿";
            this.m_chkZZ_DN.AutoSize = true;
            this.m_chkZZ_DN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_DN.Location = new System.Drawing.Point(962, 10);
            this.m_chkZZ_DN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_DN.Name = "m_chkZZ_DN";
            this.m_chkZZ_DN.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_DN.TabIndex = 10;
            this.m_chkZZ_DN.Text = "多尿";
            this.m_chkZZ_DN.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_BM
            // 
            this.m_chkZZ_BM.AccessibleDescription = "症状>>便秘";
            this.m_chkZZ_BM.AutoSize = true;
            this.m_chkZZ_BM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_BM.Location = new System.Drawing.Point(683, 38);
            this.m_chkZZ_BM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_BM.Name = "m_chkZZ_BM";
            this.m_chkZZ_BM.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_BM.TabIndex = 18;
            this.m_chkZZ_BM.Text = "便秘";
            this.m_chkZZ_BM.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_KT
            // 
            this.m_chkZZ_KT.AccessibleDescription = "症状>>咳痰";
            this.m_chkZZ_KT.AutoSize = true;
            this.m_chkZZ_KT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_KT.Location = new System.Drawing.Point(662, 8);
            this.m_chkZZ_KT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_KT.Name = "m_chkZZ_KT";
            this.m_chkZZ_KT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_KT.TabIndex = 7;
            this.m_chkZZ_KT.Text = "咳痰";
            this.m_chkZZ_KT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_SJMM
            // 
            this.m_chkZZ_SJMM.AccessibleDescription = "症状>>手脚麻木";
            this.m_chkZZ_SJMM.AutoSize = true;
            this.m_chkZZ_SJMM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_SJMM.Location = new System.Drawing.Point(411, 38);
            this.m_chkZZ_SJMM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_SJMM.Name = "m_chkZZ_SJMM";
            this.m_chkZZ_SJMM.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_SJMM.TabIndex = 15;
            this.m_chkZZ_SJMM.Text = "手脚麻木";
            this.m_chkZZ_SJMM.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_XJ
            // 
            this.m_chkZZ_XJ.AccessibleDescription = "症状>>心悸";
            this.m_chkZZ_XJ.AutoSize = true;
            this.m_chkZZ_XJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_XJ.Location = new System.Drawing.Point(281, 7);
            this.m_chkZZ_XJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_XJ.Name = "m_chkZZ_XJ";
            this.m_chkZZ_XJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_XJ.TabIndex = 3;
            this.m_chkZZ_XJ.Text = "心悸";
            this.m_chkZZ_XJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_EXOT
            // 
            this.m_chkZZ_EXOT.AccessibleDescription = "症状>>恶心呕吐";
            this.m_chkZZ_EXOT.AutoSize = true;
            this.m_chkZZ_EXOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_EXOT.Location = new System.Drawing.Point(845, 38);
            this.m_chkZZ_EXOT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_EXOT.Name = "m_chkZZ_EXOT";
            this.m_chkZZ_EXOT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZ_EXOT.TabIndex = 20;
            this.m_chkZZ_EXOT.Text = "恶心呕吐";
            this.m_chkZZ_EXOT.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_DY
            // 
            this.m_chkZZ_DY.AccessibleDescription = "症状>>多饮";
            this.m_chkZZ_DY.AutoSize = true;
            this.m_chkZZ_DY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZ_DY.Location = new System.Drawing.Point(873, 8);
            this.m_chkZZ_DY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkZZ_DY.Name = "m_chkZZ_DY";
            this.m_chkZZ_DY.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZ_DY.TabIndex = 9;
            this.m_chkZZ_DY.Text = "多饮";
            this.m_chkZZ_DY.UseVisualStyleBackColor = true;
            // 
            // m_chkZZ_NT
            // 
            this.m_chkZZ_NT.AccessibleDescription = "症状>>尿痛";
            this.m_chkZZ_NT.AutoSize = true;
        }
    }
}
