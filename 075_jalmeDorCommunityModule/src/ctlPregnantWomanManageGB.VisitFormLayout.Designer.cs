namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region
        private void InitializeComponentPart6()
        {
            this.m_rdbCH42_ELZC.Name = "m_rdbCH42_ELZC";
            this.m_rdbCH42_ELZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCH42_ELZC.TabIndex = 0;
            this.m_rdbCH42_ELZC.Text = "未见异常";
            this.m_rdbCH42_ELZC.UseVisualStyleBackColor = true;
            this.panel27.Controls.Add(this.m_rdbCH42_RFYC);
            this.panel27.Controls.Add(this.m_rdbCH42_RFZC);
            this.panel27.Location = new System.Drawing.Point(128, 266);
            this.panel27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(193, 32);
            this.panel27.TabIndex = 5;
            this.panel27.TabStop = true;
            this.panel27.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_RFYC
            // 
            this.m_rdbCH42_RFYC.AutoSize = true;
            this.m_rdbCH42_RFYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_RFYC.Location = new System.Drawing.Point(120, 3);
            this.m_rdbCH42_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_RFYC.Name = "m_rdbCH42_RFYC";
            this.m_rdbCH42_RFYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_RFYC.TabIndex = 1;
            this.m_rdbCH42_RFYC.Text = "异常";
            this.m_rdbCH42_RFYC.UseVisualStyleBackColor = true;
            this.m_rdbCH42_RFYC.CheckedChanged += new System.EventHandler(this.m_rdbCH42_RFYC_CheckedChanged);
            // 
            // m_rdbCH42_RFZC
            // 
            this.m_rdbCH42_RFZC.AutoSize = true;
            this.m_rdbCH42_RFZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_RFZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_RFZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_RFZC.Name = "m_rdbCH42_RFZC";
            this.m_rdbCH42_RFZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCH42_RFZC.TabIndex = 0;
            this.m_rdbCH42_RFZC.Text = "未见异常";
            this.m_rdbCH42_RFZC.UseVisualStyleBackColor = true;
            // 
            // m_txtCH42_XY
            // 
            this.m_txtCH42_XY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCH42_XY.Location = new System.Drawing.Point(128, 225);
            this.m_txtCH42_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCH42_XY.MaxLength = 20;
            this.m_txtCH42_XY.Name = "m_txtCH42_XY";
            this.m_txtCH42_XY.Size = new System.Drawing.Size(193, 26);
            this.m_txtCH42_XY.TabIndex = 4;
            this.m_txtCH42_XY.TextChanged += new System.EventHandler(this.m_txtCH42_XY_TextChanged);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(347, 12);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(71, 20);
            this.label90.TabIndex = 150;
            this.label90.Text = "*随访医生";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label105.Location = new System.Drawing.Point(325, 229);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(55, 20);
            this.label105.TabIndex = 118;
            this.label105.Text = "mmHg";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label91.Location = new System.Drawing.Point(60, 228);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(61, 20);
            this.label91.TabIndex = 118;
            this.label91.Text = "血      压";
            // 
            // m_lsvCH42_SFYS
            // 
            this.m_lsvCH42_SFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.InAllList;
            this.m_lsvCH42_SFYS.Location = new System.Drawing.Point(426, 9);
            this.m_lsvCH42_SFYS.m_blnFocuseShow = true;
            this.m_lsvCH42_SFYS.m_blnIsReGetData = false;
            this.m_lsvCH42_SFYS.m_blnPagination = false;
            this.m_lsvCH42_SFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvCH42_SFYS.m_dtbDataSourse = null;
            this.m_lsvCH42_SFYS.m_intDelayTime = 100;
            this.m_lsvCH42_SFYS.m_intPageRows = 10;
            this.m_lsvCH42_SFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_lsvCH42_SFYS.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_lsvCH42_SFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvCH42_SFYS.m_strSaveField = "empid_chr";
            this.m_lsvCH42_SFYS.m_strShowField = "lastname_vchr";
            this.m_lsvCH42_SFYS.m_strSQL = null;
            this.m_lsvCH42_SFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCH42_SFYS.Name = "m_lsvCH42_SFYS";
            this.m_lsvCH42_SFYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvCH42_SFYS.Size = new System.Drawing.Size(228, 26);
            this.m_lsvCH42_SFYS.TabIndex = 1;
            this.m_lsvCH42_SFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCH42_SFYS_GetListDataSource);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(60, 601);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(61, 20);
            this.label92.TabIndex = 148;
            this.label92.Text = "处      理";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(60, 564);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(61, 20);
            this.label93.TabIndex = 149;
            this.label93.Text = "指      导";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(60, 312);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(61, 20);
            this.label94.TabIndex = 145;
            this.label94.Text = "恶      露";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(60, 528);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(61, 20);
            this.label95.TabIndex = 143;
            this.label95.Text = "分      类";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(60, 392);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(61, 20);
            this.label96.TabIndex = 144;
            this.label96.Text = "伤      口";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(60, 352);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(61, 20);
            this.label97.TabIndex = 136;
            this.label97.Text = "子      宫";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(60, 272);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(61, 20);
            this.label98.TabIndex = 131;
            this.label98.Text = "乳      房";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(29, 57);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(93, 20);
            this.label99.TabIndex = 120;
            this.label99.Text = "一般健康状况";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(29, 140);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(93, 20);
            this.label100.TabIndex = 119;
            this.label100.Text = "一般心理状况";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(60, 438);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(61, 20);
            this.label101.TabIndex = 121;
            this.label101.Text = "其      他";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(51, 12);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(71, 20);
            this.label102.TabIndex = 114;
            this.label102.Text = "*随访日期";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.m_rdbCH42_ZGYC);
            this.panel28.Controls.Add(this.m_rdbCH42_ZGZC);
            this.panel28.Location = new System.Drawing.Point(128, 346);
            this.panel28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(193, 32);
            this.panel28.TabIndex = 9;
            this.panel28.TabStop = true;
            this.panel28.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_ZGYC
            // 
            this.m_rdbCH42_ZGYC.AutoSize = true;
            this.m_rdbCH42_ZGYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_ZGYC.Location = new System.Drawing.Point(120, 3);
            this.m_rdbCH42_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_ZGYC.Name = "m_rdbCH42_ZGYC";
            this.m_rdbCH42_ZGYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_ZGYC.TabIndex = 1;
            this.m_rdbCH42_ZGYC.Text = "异常";
            this.m_rdbCH42_ZGYC.UseVisualStyleBackColor = true;
            this.m_rdbCH42_ZGYC.CheckedChanged += new System.EventHandler(this.m_rdbCH42_ZGYC_CheckedChanged);
            // 
            // m_rdbCH42_ZGZC
            // 
            this.m_rdbCH42_ZGZC.AutoSize = true;
            this.m_rdbCH42_ZGZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_ZGZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_ZGZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_ZGZC.Name = "m_rdbCH42_ZGZC";
            this.m_rdbCH42_ZGZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCH42_ZGZC.TabIndex = 0;
            this.m_rdbCH42_ZGZC.Text = "未见异常";
            this.m_rdbCH42_ZGZC.UseVisualStyleBackColor = true;
            // 
            // m_txtCH42_QT
            // 
            this.m_txtCH42_QT.AccessibleDescription = "其他";
            this.m_txtCH42_QT.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCH42_QT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCH42_QT.Location = new System.Drawing.Point(128, 434);
            this.m_txtCH42_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCH42_QT.Name = "m_txtCH42_QT";
            this.m_txtCH42_QT.Size = new System.Drawing.Size(821, 74);
            this.m_txtCH42_QT.TabIndex = 13;
            this.m_txtCH42_QT.Text = "";
            // 
            // m_txtCH42_YBXLZK
            // 
            this.m_txtCH42_YBXLZK.AccessibleDescription = "一般心理状况";
            this.m_txtCH42_YBXLZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCH42_YBXLZK.Location = new System.Drawing.Point(128, 137);
            this.m_txtCH42_YBXLZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCH42_YBXLZK.Name = "m_txtCH42_YBXLZK";
            this.m_txtCH42_YBXLZK.Size = new System.Drawing.Size(821, 74);
            this.m_txtCH42_YBXLZK.TabIndex = 3;
            this.m_txtCH42_YBXLZK.Text = "";
            // 
            // m_cboCH42_ZZJG
            // 
            this.m_cboCH42_ZZJG.AccessibleDescription = "";
            this.m_cboCH42_ZZJG.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_ZZJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_ZZJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_ZZJG.Enabled = false;
            this.m_cboCH42_ZZJG.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZZJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZZJG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZJG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_ZZJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZJG.Location = new System.Drawing.Point(767, 598);
            this.m_cboCH42_ZZJG.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_ZZJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_ZZJG.MaxLength = 50;
            this.m_cboCH42_ZZJG.Name = "m_cboCH42_ZZJG";
            this.m_cboCH42_ZZJG.SelectedIndex = -1;
            this.m_cboCH42_ZZJG.SelectedItem = null;
            this.m_cboCH42_ZZJG.SelectionStart = 0;
            this.m_cboCH42_ZZJG.Size = new System.Drawing.Size(183, 26);
            this.m_cboCH42_ZZJG.TabIndex = 20;
            this.m_cboCH42_ZZJG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZJG.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZJG.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_ZZJG.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_ZZJG.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_ZZJG.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCH42_FLWHF
            // 
            this.m_cboCH42_FLWHF.AccessibleDescription = "";
            this.m_cboCH42_FLWHF.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_FLWHF.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_FLWHF.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_FLWHF.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_FLWHF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_FLWHF.Enabled = false;
            this.m_cboCH42_FLWHF.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_FLWHF.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_FLWHF.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_FLWHF.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_FLWHF.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_FLWHF.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_FLWHF.Location = new System.Drawing.Point(335, 525);
            this.m_cboCH42_FLWHF.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_FLWHF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_FLWHF.MaxLength = 2000;
            this.m_cboCH42_FLWHF.Name = "m_cboCH42_FLWHF";
            this.m_cboCH42_FLWHF.SelectedIndex = -1;
            this.m_cboCH42_FLWHF.SelectedItem = null;
            this.m_cboCH42_FLWHF.SelectionStart = 0;
            this.m_cboCH42_FLWHF.Size = new System.Drawing.Size(613, 26);
            this.m_cboCH42_FLWHF.TabIndex = 15;
            this.m_cboCH42_FLWHF.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_FLWHF.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_FLWHF.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_FLWHF.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_FLWHF.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_FLWHF.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCH42_ZZYY
            // 
            this.m_cboCH42_ZZYY.AccessibleDescription = "";
            this.m_cboCH42_ZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_ZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_ZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_ZZYY.Enabled = false;
            this.m_cboCH42_ZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_ZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZYY.Location = new System.Drawing.Point(338, 599);
            this.m_cboCH42_ZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_ZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_ZZYY.MaxLength = 50;
            this.m_cboCH42_ZZYY.Name = "m_cboCH42_ZZYY";
            this.m_cboCH42_ZZYY.SelectedIndex = -1;
            this.m_cboCH42_ZZYY.SelectedItem = null;
            this.m_cboCH42_ZZYY.SelectionStart = 0;
            this.m_cboCH42_ZZYY.Size = new System.Drawing.Size(317, 26);
            this.m_cboCH42_ZZYY.TabIndex = 19;
            this.m_cboCH42_ZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_ZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_ZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_ZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCH42_SKYC
            // 
            this.m_cboCH42_SKYC.AccessibleDescription = "";
            this.m_cboCH42_SKYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_SKYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_SKYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_SKYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_SKYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_SKYC.Enabled = false;
            this.m_cboCH42_SKYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_SKYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_SKYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_SKYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_SKYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_SKYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_SKYC.Location = new System.Drawing.Point(333, 389);
            this.m_cboCH42_SKYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_SKYC.MaxLength = 2000;
            this.m_cboCH42_SKYC.Name = "m_cboCH42_SKYC";
            this.m_cboCH42_SKYC.SelectedIndex = -1;
            this.m_cboCH42_SKYC.SelectedItem = null;
            this.m_cboCH42_SKYC.SelectionStart = 0;
            this.m_cboCH42_SKYC.Size = new System.Drawing.Size(613, 26);
            this.m_cboCH42_SKYC.TabIndex = 12;
            this.m_cboCH42_SKYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_SKYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_SKYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_SKYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_SKYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_SKYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(683, 601);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(79, 20);
            this.label103.TabIndex = 146;
            this.label103.Text = "机构及科室";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboCH42_ZGYC
            // 
            this.m_cboCH42_ZGYC.AccessibleDescription = "";
            this.m_cboCH42_ZGYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_ZGYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZGYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_ZGYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZGYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_ZGYC.Enabled = false;
            this.m_cboCH42_ZGYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZGYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZGYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZGYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZGYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_ZGYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_ZGYC.Location = new System.Drawing.Point(333, 349);
            this.m_cboCH42_ZGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_ZGYC.MaxLength = 2000;
            this.m_cboCH42_ZGYC.Name = "m_cboCH42_ZGYC";
            this.m_cboCH42_ZGYC.SelectedIndex = -1;
            this.m_cboCH42_ZGYC.SelectedItem = null;
            this.m_cboCH42_ZGYC.SelectionStart = 0;
            this.m_cboCH42_ZGYC.Size = new System.Drawing.Size(613, 26);
            this.m_cboCH42_ZGYC.TabIndex = 10;
            this.m_cboCH42_ZGYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZGYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZGYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_ZGYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_ZGYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_ZGYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(288, 601);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(45, 20);
            this.label104.TabIndex = 147;
            this.label104.Text = "原  因";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboCH42_ELYC
            // 
            this.m_cboCH42_ELYC.AccessibleDescription = "";
            this.m_cboCH42_ELYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_ELYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ELYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_ELYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ELYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_ELYC.Enabled = false;
            this.m_cboCH42_ELYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ELYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ELYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ELYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ELYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_ELYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_ELYC.Location = new System.Drawing.Point(333, 309);
            this.m_cboCH42_ELYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_ELYC.MaxLength = 2000;
            this.m_cboCH42_ELYC.Name = "m_cboCH42_ELYC";
            this.m_cboCH42_ELYC.SelectedIndex = -1;
            this.m_cboCH42_ELYC.SelectedItem = null;
            this.m_cboCH42_ELYC.SelectionStart = 0;
            this.m_cboCH42_ELYC.Size = new System.Drawing.Size(613, 26);
            this.m_cboCH42_ELYC.TabIndex = 8;
            this.m_cboCH42_ELYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ELYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ELYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_ELYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_ELYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_ELYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCH42_RFYC
            // 
            this.m_cboCH42_RFYC.AccessibleDescription = "";
            this.m_cboCH42_RFYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_RFYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_RFYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_RFYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_RFYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_RFYC.Enabled = false;
            this.m_cboCH42_RFYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_RFYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_RFYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_RFYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_RFYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_RFYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_RFYC.Location = new System.Drawing.Point(333, 269);
            this.m_cboCH42_RFYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_RFYC.MaxLength = 2000;
            this.m_cboCH42_RFYC.Name = "m_cboCH42_RFYC";
            this.m_cboCH42_RFYC.SelectedIndex = -1;
            this.m_cboCH42_RFYC.SelectedItem = null;
            this.m_cboCH42_RFYC.SelectionStart = 0;
            this.m_cboCH42_RFYC.Size = new System.Drawing.Size(613, 26);
            this.m_cboCH42_RFYC.TabIndex = 6;
            this.m_cboCH42_RFYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_RFYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_RFYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_RFYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_RFYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_RFYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.m_rdbCH42_SKYC);
            this.panel29.Controls.Add(this.m_rdbCH42_SKZC);
            this.panel29.Location = new System.Drawing.Point(128, 386);
            this.panel29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(193, 32);
            this.panel29.TabIndex = 11;
            this.panel29.TabStop = true;
            this.panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_SKYC
            // 
            this.m_rdbCH42_SKYC.AutoSize = true;
            this.m_rdbCH42_SKYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_SKYC.Location = new System.Drawing.Point(120, 3);
            this.m_rdbCH42_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_SKYC.Name = "m_rdbCH42_SKYC";
            this.m_rdbCH42_SKYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_SKYC.TabIndex = 1;
            this.m_rdbCH42_SKYC.Text = "异常";
            this.m_rdbCH42_SKYC.UseVisualStyleBackColor = true;
            this.m_rdbCH42_SKYC.CheckedChanged += new System.EventHandler(this.m_rdbCH42_SKYC_CheckedChanged);
            // 
            // m_rdbCH42_SKZC
            // 
            this.m_rdbCH42_SKZC.AutoSize = true;
            this.m_rdbCH42_SKZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_SKZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_SKZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_SKZC.Name = "m_rdbCH42_SKZC";
            this.m_rdbCH42_SKZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCH42_SKZC.TabIndex = 0;
            this.m_rdbCH42_SKZC.Text = "未见异常";
            this.m_rdbCH42_SKZC.UseVisualStyleBackColor = true;
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.m_chkCH42_ZDBY);
            this.panel30.Controls.Add(this.m_chkCH42_ZDXBJ);
            this.panel30.Controls.Add(this.m_chkCH42_ZDQT);
            this.panel30.Controls.Add(this.m_chkCH42_ZDCMRWY);
            this.panel30.Location = new System.Drawing.Point(128, 558);
            this.panel30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(425, 33);
            this.panel30.TabIndex = 16;
            // 
            // m_chkCH42_ZDBY
            // 
            this.m_chkCH42_ZDBY.AutoSize = true;
            this.m_chkCH42_ZDBY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCH42_ZDBY.Location = new System.Drawing.Point(106, 4);
            this.m_chkCH42_ZDBY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCH42_ZDBY.Name = "m_chkCH42_ZDBY";
            this.m_chkCH42_ZDBY.Size = new System.Drawing.Size(53, 24);
            this.m_chkCH42_ZDBY.TabIndex = 1;
            this.m_chkCH42_ZDBY.Text = "避孕";
            this.m_chkCH42_ZDBY.UseVisualStyleBackColor = true;
            // 
            // m_chkCH42_ZDXBJ
            // 
            this.m_chkCH42_ZDXBJ.AutoSize = true;
            this.m_chkCH42_ZDXBJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCH42_ZDXBJ.Location = new System.Drawing.Point(10, 4);
            this.m_chkCH42_ZDXBJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCH42_ZDXBJ.Name = "m_chkCH42_ZDXBJ";
            this.m_chkCH42_ZDXBJ.Size = new System.Drawing.Size(67, 24);
            this.m_chkCH42_ZDXBJ.TabIndex = 0;
            this.m_chkCH42_ZDXBJ.Text = "性保健";
            this.m_chkCH42_ZDXBJ.UseVisualStyleBackColor = true;
            // 
            // m_chkCH42_ZDQT
            // 
            this.m_chkCH42_ZDQT.AutoSize = true;
            this.m_chkCH42_ZDQT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCH42_ZDQT.Location = new System.Drawing.Point(357, 4);
            this.m_chkCH42_ZDQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCH42_ZDQT.Name = "m_chkCH42_ZDQT";
            this.m_chkCH42_ZDQT.Size = new System.Drawing.Size(53, 24);
            this.m_chkCH42_ZDQT.TabIndex = 3;
            this.m_chkCH42_ZDQT.Text = "其他";
            this.m_chkCH42_ZDQT.UseVisualStyleBackColor = true;
            this.m_chkCH42_ZDQT.CheckedChanged += new System.EventHandler(this.m_chkCH42_ZDQT_CheckedChanged);
            // 
            // m_chkCH42_ZDCMRWY
            // 
            this.m_chkCH42_ZDCMRWY.AutoSize = true;
            this.m_chkCH42_ZDCMRWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCH42_ZDCMRWY.Location = new System.Drawing.Point(186, 4);
            this.m_chkCH42_ZDCMRWY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCH42_ZDCMRWY.Name = "m_chkCH42_ZDCMRWY";
            this.m_chkCH42_ZDCMRWY.Size = new System.Drawing.Size(131, 24);
            this.m_chkCH42_ZDCMRWY.TabIndex = 2;
            this.m_chkCH42_ZDCMRWY.Text = "纯母乳喂养6个月";
            this.m_chkCH42_ZDCMRWY.UseVisualStyleBackColor = true;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.m_rdbCH42_CLZZ);
            this.panel31.Controls.Add(this.m_rdbCH42_CLJA);
            this.panel31.Location = new System.Drawing.Point(128, 594);
            this.panel31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(141, 32);
            this.panel31.TabIndex = 18;
            this.panel31.TabStop = true;
            this.panel31.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_CLZZ
            // 
            this.m_rdbCH42_CLZZ.AutoSize = true;
            this.m_rdbCH42_CLZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_CLZZ.Location = new System.Drawing.Point(74, 3);
            this.m_rdbCH42_CLZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_CLZZ.Name = "m_rdbCH42_CLZZ";
            this.m_rdbCH42_CLZZ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_CLZZ.TabIndex = 1;
            this.m_rdbCH42_CLZZ.Text = "转诊";
            this.m_rdbCH42_CLZZ.UseVisualStyleBackColor = true;
            this.m_rdbCH42_CLZZ.CheckedChanged += new System.EventHandler(this.m_rdbCH42_CLZZ_CheckedChanged);
            // 
            // m_rdbCH42_CLJA
            // 
            this.m_rdbCH42_CLJA.AutoSize = true;
            this.m_rdbCH42_CLJA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_CLJA.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_CLJA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_CLJA.Name = "m_rdbCH42_CLJA";
            this.m_rdbCH42_CLJA.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_CLJA.TabIndex = 0;
            this.m_rdbCH42_CLJA.Text = "结案";
            this.m_rdbCH42_CLJA.UseVisualStyleBackColor = true;
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.m_rdbCH42_FLWHF);
            this.panel32.Controls.Add(this.m_rdbCH42_FLYHF);
            this.panel32.Location = new System.Drawing.Point(128, 522);
            this.panel32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(193, 32);
            this.panel32.TabIndex = 14;
            this.panel32.TabStop = true;
            this.panel32.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_FLWHF
            // 
            this.m_rdbCH42_FLWHF.AutoSize = true;
            this.m_rdbCH42_FLWHF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_FLWHF.Location = new System.Drawing.Point(105, 3);
            this.m_rdbCH42_FLWHF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_FLWHF.Name = "m_rdbCH42_FLWHF";
            this.m_rdbCH42_FLWHF.Size = new System.Drawing.Size(68, 24);
            this.m_rdbCH42_FLWHF.TabIndex = 1;
            this.m_rdbCH42_FLWHF.Text = "未恢复";
            this.m_rdbCH42_FLWHF.UseVisualStyleBackColor = true;
            this.m_rdbCH42_FLWHF.CheckedChanged += new System.EventHandler(this.m_rdbCH42_FLWHF_CheckedChanged);
            // 
            // m_rdbCH42_FLYHF
            // 
            this.m_rdbCH42_FLYHF.AutoSize = true;
            this.m_rdbCH42_FLYHF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_FLYHF.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_FLYHF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_FLYHF.Name = "m_rdbCH42_FLYHF";
            this.m_rdbCH42_FLYHF.Size = new System.Drawing.Size(68, 24);
            this.m_rdbCH42_FLYHF.TabIndex = 0;
            this.m_rdbCH42_FLYHF.Text = "已恢复";
            this.m_rdbCH42_FLYHF.UseVisualStyleBackColor = true;
            // 
            // m_dtpCH42_SFRQ
            // 
            this.m_dtpCH42_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCH42_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCH42_SFRQ.Location = new System.Drawing.Point(128, 9);
            this.m_dtpCH42_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.ShortDate;
            this.m_dtpCH42_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCH42_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCH42_SFRQ.Name = "m_dtpCH42_SFRQ";
            this.m_dtpCH42_SFRQ.Size = new System.Drawing.Size(175, 26);
            this.m_dtpCH42_SFRQ.TabIndex = 0;
            this.m_dtpCH42_SFRQ.ValidatingType = typeof(System.DateTime);
            //
            // ctlPregnantWomanManageGB
            // 
            this.AccessibleDescription = "孕产妇管理";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlPregnantWomanManageGB";
            this.Size = new System.Drawing.Size(986, 886);
            this.Load += new System.EventHandler(this.ctlPregnantWomanManageGB_Load);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion
    }
}
