namespace jalmeDor.CommunityModule
{
    public partial class ctlNewbornHomeVisitRecord : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void InitializeComponentPart7()
        {
            this.m_lsvRecodDoc.m_blnIsReGetData = false;
            this.m_lsvRecodDoc.m_blnPagination = true;
            this.m_lsvRecodDoc.m_BlnSendTabSelectOK = true;
            this.m_lsvRecodDoc.m_dtbDataSourse = null;
            this.m_lsvRecodDoc.m_intDelayTime = 100;
            this.m_lsvRecodDoc.m_intPageRows = 10;
            this.m_lsvRecodDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOMLEFT;
            this.m_lsvRecodDoc.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_lsvRecodDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvRecodDoc.m_strSaveField = "empid_chr";
            this.m_lsvRecodDoc.m_strShowField = "lastname_vchr";
            this.m_lsvRecodDoc.m_strSQL = null;
            this.m_lsvRecodDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvRecodDoc.Name = "m_lsvRecodDoc";
            this.m_lsvRecodDoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvRecodDoc.Size = new System.Drawing.Size(189, 23);
            this.m_lsvRecodDoc.TabIndex = 220;
            this.m_lsvRecodDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctorSign_GetListDataSource);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(288, 412);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(180, 20);
            this.label89.TabIndex = 196;
            this.label89.Text = "服务对象监护人或家属签名:";
            // 
            // m_dtpNextRecordDate
            // 
            this.m_dtpNextRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpNextRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpNextRecordDate.Location = new System.Drawing.Point(114, 409);
            this.m_dtpNextRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpNextRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpNextRecordDate.Mask = "0000年90月90日";
            this.m_dtpNextRecordDate.Name = "m_dtpNextRecordDate";
            this.m_dtpNextRecordDate.Size = new System.Drawing.Size(154, 26);
            this.m_dtpNextRecordDate.TabIndex = 223;
            this.m_dtpNextRecordDate.ValidatingType = typeof(System.DateTime);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(372, 372);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(96, 20);
            this.label64.TabIndex = 196;
            this.label64.Text = "随访医生签名:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 412);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(96, 20);
            this.label65.TabIndex = 195;
            this.label65.Text = "下次随访日期:";
            // 
            // m_dtpThisRecordDate
            // 
            this.m_dtpThisRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpThisRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpThisRecordDate.Location = new System.Drawing.Point(114, 370);
            this.m_dtpThisRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpThisRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpThisRecordDate.Mask = "0000年90月90日";
            this.m_dtpThisRecordDate.Name = "m_dtpThisRecordDate";
            this.m_dtpThisRecordDate.Size = new System.Drawing.Size(154, 26);
            this.m_dtpThisRecordDate.TabIndex = 215;
            this.m_dtpThisRecordDate.ValidatingType = typeof(System.DateTime);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(13, 372);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(96, 20);
            this.label66.TabIndex = 193;
            this.label66.Text = "本次访视日期:";
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.m_chkZD_KQBJ);
            this.panel41.Controls.Add(this.m_chkZD_YFYW);
            this.panel41.Controls.Add(this.m_chkZD_JBYFC);
            this.panel41.Controls.Add(this.m_chkZD_WYZD);
            this.panel41.Controls.Add(this.m_chkZD_YWSH);
            this.panel41.Location = new System.Drawing.Point(67, 288);
            this.panel41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(687, 39);
            this.panel41.TabIndex = 213;
            // 
            // m_chkZD_KQBJ
            // 
            this.m_chkZD_KQBJ.AutoSize = true;
            this.m_chkZD_KQBJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZD_KQBJ.Location = new System.Drawing.Point(541, 7);
            this.m_chkZD_KQBJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZD_KQBJ.Name = "m_chkZD_KQBJ";
            this.m_chkZD_KQBJ.Size = new System.Drawing.Size(81, 24);
            this.m_chkZD_KQBJ.TabIndex = 198;
            this.m_chkZD_KQBJ.Text = "口腔保健";
            this.m_chkZD_KQBJ.UseVisualStyleBackColor = true;
            this.m_chkZD_KQBJ.Visible = false;
            // 
            // m_chkZD_YFYW
            // 
            this.m_chkZD_YFYW.AutoSize = true;
            this.m_chkZD_YFYW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZD_YFYW.Location = new System.Drawing.Point(399, 7);
            this.m_chkZD_YFYW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZD_YFYW.Name = "m_chkZD_YFYW";
            this.m_chkZD_YFYW.Size = new System.Drawing.Size(109, 24);
            this.m_chkZD_YFYW.TabIndex = 197;
            this.m_chkZD_YFYW.Text = "预防意外伤害";
            this.m_chkZD_YFYW.UseVisualStyleBackColor = true;
            this.m_chkZD_YFYW.Visible = false;
            // 
            // m_chkZD_JBYFC
            // 
            this.m_chkZD_JBYFC.AutoSize = true;
            this.m_chkZD_JBYFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZD_JBYFC.Location = new System.Drawing.Point(258, 7);
            this.m_chkZD_JBYFC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZD_JBYFC.Name = "m_chkZD_JBYFC";
            this.m_chkZD_JBYFC.Size = new System.Drawing.Size(109, 24);
            this.m_chkZD_JBYFC.TabIndex = 196;
            this.m_chkZD_JBYFC.Text = "疾病预防指导";
            this.m_chkZD_JBYFC.UseVisualStyleBackColor = true;
            // 
            // m_chkZD_WYZD
            // 
            this.m_chkZD_WYZD.AutoSize = true;
            this.m_chkZD_WYZD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZD_WYZD.Location = new System.Drawing.Point(5, 7);
            this.m_chkZD_WYZD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZD_WYZD.Name = "m_chkZD_WYZD";
            this.m_chkZD_WYZD.Size = new System.Drawing.Size(81, 24);
            this.m_chkZD_WYZD.TabIndex = 193;
            this.m_chkZD_WYZD.Text = "喂养指导";
            this.m_chkZD_WYZD.UseVisualStyleBackColor = true;
            // 
            // m_chkZD_YWSH
            // 
            this.m_chkZD_YWSH.AutoSize = true;
            this.m_chkZD_YWSH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZD_YWSH.Location = new System.Drawing.Point(115, 7);
            this.m_chkZD_YWSH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZD_YWSH.Name = "m_chkZD_YWSH";
            this.m_chkZD_YWSH.Size = new System.Drawing.Size(109, 24);
            this.m_chkZD_YWSH.TabIndex = 194;
            this.m_chkZD_YWSH.Text = "预防意外伤害";
            this.m_chkZD_YWSH.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(13, 296);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(49, 20);
            this.label63.TabIndex = 185;
            this.label63.Text = "指   导";
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.label60);
            this.panel40.Controls.Add(this.m_txtZZ_JGJKS);
            this.panel40.Controls.Add(this.m_txtZZ_YY);
            this.panel40.Controls.Add(this.label61);
            this.panel40.Controls.Add(this.m_rdbZZ_Y);
            this.panel40.Controls.Add(this.m_rdbZZ_W);
            this.panel40.Location = new System.Drawing.Point(67, 221);
            this.panel40.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(896, 68);
            this.panel40.TabIndex = 210;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(120, 40);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(82, 20);
            this.label60.TabIndex = 6;
            this.label60.Text = "机构及科室:";
            // 
            // m_txtZZ_JGJKS
            // 
            this.m_txtZZ_JGJKS.AccessibleDescription = "";
            this.m_txtZZ_JGJKS.BorderColor = System.Drawing.Color.Silver;
            this.m_txtZZ_JGJKS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtZZ_JGJKS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtZZ_JGJKS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_JGJKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtZZ_JGJKS.Enabled = false;
            this.m_txtZZ_JGJKS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZ_JGJKS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZ_JGJKS.ListBackColor = System.Drawing.Color.White;
            this.m_txtZZ_JGJKS.ListForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_JGJKS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtZZ_JGJKS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtZZ_JGJKS.Location = new System.Drawing.Point(206, 37);
            this.m_txtZZ_JGJKS.m_BlnEnableItemEventMenu = true;
            this.m_txtZZ_JGJKS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZZ_JGJKS.MaxLength = 32767;
            this.m_txtZZ_JGJKS.Name = "m_txtZZ_JGJKS";
            this.m_txtZZ_JGJKS.SelectedIndex = -1;
            this.m_txtZZ_JGJKS.SelectedItem = null;
            this.m_txtZZ_JGJKS.SelectionStart = 0;
            this.m_txtZZ_JGJKS.Size = new System.Drawing.Size(683, 26);
            this.m_txtZZ_JGJKS.TabIndex = 8;
            this.m_txtZZ_JGJKS.TextBackColor = System.Drawing.Color.White;
            this.m_txtZZ_JGJKS.TextForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_JGJKS.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtZZ_JGJKS.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtZZ_JGJKS.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtZZ_JGJKS.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtZZ_YY
            // 
            this.m_txtZZ_YY.AccessibleDescription = "";
            this.m_txtZZ_YY.BorderColor = System.Drawing.Color.Silver;
            this.m_txtZZ_YY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtZZ_YY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtZZ_YY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_YY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtZZ_YY.Enabled = false;
            this.m_txtZZ_YY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZ_YY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZ_YY.ListBackColor = System.Drawing.Color.White;
            this.m_txtZZ_YY.ListForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_YY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtZZ_YY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtZZ_YY.Location = new System.Drawing.Point(164, 5);
            this.m_txtZZ_YY.m_BlnEnableItemEventMenu = true;
            this.m_txtZZ_YY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZZ_YY.MaxLength = 32767;
            this.m_txtZZ_YY.Name = "m_txtZZ_YY";
            this.m_txtZZ_YY.SelectedIndex = -1;
            this.m_txtZZ_YY.SelectedItem = null;
            this.m_txtZZ_YY.SelectionStart = 0;
            this.m_txtZZ_YY.Size = new System.Drawing.Size(725, 26);
            this.m_txtZZ_YY.TabIndex = 3;
            this.m_txtZZ_YY.TextBackColor = System.Drawing.Color.White;
            this.m_txtZZ_YY.TextForeColor = System.Drawing.Color.Black;
            this.m_txtZZ_YY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtZZ_YY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtZZ_YY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtZZ_YY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(120, 8);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(40, 20);
            this.label61.TabIndex = 5;
            this.label61.Text = "原因:";
            // 
            // m_rdbZZ_Y
            // 
            this.m_rdbZZ_Y.AutoSize = true;
            this.m_rdbZZ_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_Y.Location = new System.Drawing.Point(71, 7);
            this.m_rdbZZ_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_Y.Name = "m_rdbZZ_Y";
            this.m_rdbZZ_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_Y.TabIndex = 1;
            this.m_rdbZZ_Y.TabStop = true;
            this.m_rdbZZ_Y.Text = "有";
            this.m_rdbZZ_Y.UseVisualStyleBackColor = true;
            this.m_rdbZZ_Y.CheckedChanged += new System.EventHandler(this.m_rdbZZ_Y_CheckedChanged);
            // 
            // m_rdbZZ_W
            // 
            this.m_rdbZZ_W.AutoSize = true;
            this.m_rdbZZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_W.Location = new System.Drawing.Point(6, 7);
            this.m_rdbZZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_W.Name = "m_rdbZZ_W";
            this.m_rdbZZ_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_W.TabIndex = 0;
            this.m_rdbZZ_W.TabStop = true;
            this.m_rdbZZ_W.Text = "无";
            this.m_rdbZZ_W.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(13, 226);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(49, 20);
            this.label62.TabIndex = 183;
            this.label62.Text = "转   诊";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(13, 195);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(49, 20);
            this.label59.TabIndex = 132;
            this.label59.Text = "其   他";
            // 
            // m_pnlBetween
            // 
            this.m_pnlBetween.Controls.Add(this.m_rdbHBQK_HB);
            this.m_pnlBetween.Controls.Add(this.m_rdbHBQK_WHB);
            this.m_pnlBetween.Location = new System.Drawing.Point(693, 10);
            this.m_pnlBetween.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlBetween.Name = "m_pnlBetween";
            this.m_pnlBetween.Size = new System.Drawing.Size(168, 39);
            this.m_pnlBetween.TabIndex = 10;
            // 
            // m_rdbHBQK_HB
            // 
            this.m_rdbHBQK_HB.AutoSize = true;
            this.m_rdbHBQK_HB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHBQK_HB.Location = new System.Drawing.Point(90, 8);
            this.m_rdbHBQK_HB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHBQK_HB.Name = "m_rdbHBQK_HB";
            this.m_rdbHBQK_HB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbHBQK_HB.TabIndex = 1;
            this.m_rdbHBQK_HB.TabStop = true;
            this.m_rdbHBQK_HB.Text = "患病";
            this.m_rdbHBQK_HB.UseVisualStyleBackColor = true;
            // 
            // m_rdbHBQK_WHB
            // 
            this.m_rdbHBQK_WHB.AutoSize = true;
            this.m_rdbHBQK_WHB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHBQK_WHB.Location = new System.Drawing.Point(6, 8);
            this.m_rdbHBQK_WHB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHBQK_WHB.Name = "m_rdbHBQK_WHB";
            this.m_rdbHBQK_WHB.Size = new System.Drawing.Size(68, 24);
            this.m_rdbHBQK_WHB.TabIndex = 0;
            this.m_rdbHBQK_WHB.TabStop = true;
            this.m_rdbHBQK_WHB.Text = "未患病";
            this.m_rdbHBQK_WHB.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(554, 20);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(135, 20);
            this.label58.TabIndex = 130;
            this.label58.Text = "两次随访间患病情况";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(12, 52);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(103, 20);
            this.label57.TabIndex = 9;
            this.label57.Text = "发育评估(行为)";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(466, 20);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(43, 20);
            this.label56.TabIndex = 8;
            this.label56.Text = "IU/日";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(274, 20);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(90, 20);
            this.label55.TabIndex = 6;
            this.label55.Text = "服用维生素D";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(179, 20);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(57, 20);
            this.label54.TabIndex = 5;
            this.label54.Text = "小时/日";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(13, 20);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 20);
            this.label43.TabIndex = 0;
            this.label43.Text = "户外活动";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.m_gpbHistoryRecord);
            this.tabPage7.Location = new System.Drawing.Point(4, 38);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(990, 458);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "历次随访记录";
            // 
            // m_gpbHistoryRecord
            // 
            this.m_gpbHistoryRecord.Controls.Add(this.m_lsvHistoryRecord);
            this.m_gpbHistoryRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpbHistoryRecord.Location = new System.Drawing.Point(3, 3);
            this.m_gpbHistoryRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbHistoryRecord.Name = "m_gpbHistoryRecord";
            this.m_gpbHistoryRecord.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbHistoryRecord.Size = new System.Drawing.Size(984, 452);
            this.m_gpbHistoryRecord.TabIndex = 2;
            this.m_gpbHistoryRecord.TabStop = false;
            this.m_gpbHistoryRecord.Text = "历次随访记录";
            // 
            // m_lsvHistoryRecord
            // 
            this.m_lsvHistoryRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.随访日期,
            this.随访医生,
            this.录入人,
            this.下次随访日期,
            this.下次随访地点});
            this.m_lsvHistoryRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvHistoryRecord.ForeColor = System.Drawing.Color.Black;
            this.m_lsvHistoryRecord.FullRowSelect = true;
            this.m_lsvHistoryRecord.GridLines = true;
            this.m_lsvHistoryRecord.Location = new System.Drawing.Point(3, 23);
            this.m_lsvHistoryRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvHistoryRecord.Name = "m_lsvHistoryRecord";
            this.m_lsvHistoryRecord.OwnerDraw = true;
            this.m_lsvHistoryRecord.Size = new System.Drawing.Size(978, 425);
            this.m_lsvHistoryRecord.TabIndex = 0;
            this.m_lsvHistoryRecord.UseCompatibleStateImageBehavior = false;
            this.m_lsvHistoryRecord.View = System.Windows.Forms.View.Details;
            this.m_lsvHistoryRecord.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvHistoryRecord.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvHistoryRecord.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvHistoryRecord.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvHistoryRecord.SelectedIndexChanged += new System.EventHandler(this.m_lsvHistoryRecord_SelectedIndexChanged);
            this.m_lsvHistoryRecord.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // 随访日期
            // 
            this.随访日期.Text = "随访日期";
            this.随访日期.Width = 110;
            // 
            // 随访医生
            // 
            this.随访医生.Text = "随访医生";
            this.随访医生.Width = 110;
            // 
            // 录入人
            // 
            this.录入人.Text = "录入人";
            this.录入人.Width = 110;
            // 
            // 下次随访日期
            // 
            this.下次随访日期.Text = "下次随访日期";
            this.下次随访日期.Width = 110;
            // 
            // 下次随访地点
            // 
            this.下次随访地点.Text = "下次随访地点";
            this.下次随访地点.Width = 395;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.Controls.Add(this.groupBox6);
            this.tabPage8.Location = new System.Drawing.Point(4, 38);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(990, 458);
            this.tabPage8.TabIndex = 3;
            this.tabPage8.Text = "历次健康检查记录";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.m_lsvHistroyRecords);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(984, 452);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "历次健康检查记录";
            // 
            // m_lsvHistroyRecords
            // 
            this.m_lsvHistroyRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader10,
            this.columnHeader6});
            this.m_lsvHistroyRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvHistroyRecords.ForeColor = System.Drawing.Color.Black;
            this.m_lsvHistroyRecords.FullRowSelect = true;
            this.m_lsvHistroyRecords.GridLines = true;
            this.m_lsvHistroyRecords.Location = new System.Drawing.Point(3, 23);
            this.m_lsvHistroyRecords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvHistroyRecords.Name = "m_lsvHistroyRecords";
            this.m_lsvHistroyRecords.OwnerDraw = true;
            this.m_lsvHistroyRecords.Size = new System.Drawing.Size(978, 425);
            this.m_lsvHistroyRecords.TabIndex = 10;
            this.m_lsvHistroyRecords.UseCompatibleStateImageBehavior = false;
            this.m_lsvHistroyRecords.View = System.Windows.Forms.View.Details;
            this.m_lsvHistroyRecords.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvHistroyRecords.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvHistroyRecords.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvHistroyRecords.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvHistroyRecords.SelectedIndexChanged += new System.EventHandler(this.m_lsvHistroyRecords_SelectedIndexChanged);
            this.m_lsvHistroyRecords.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "随访日期";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "随访月龄";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "随访医生";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "录入人";
            this.columnHeader10.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "下次随访日期";
            this.columnHeader6.Width = 110;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(505, 14);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 20);
            this.label30.TabIndex = 157;
            this.label30.Text = "诊疗卡号:";
            // 
            // m_txtZLKH
            // 
            this.m_txtZLKH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.m_txtZLKH.Location = new System.Drawing.Point(578, 11);
            this.m_txtZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLKH.MaxLength = 17;
            this.m_txtZLKH.Name = "m_txtZLKH";
            this.m_txtZLKH.ReadOnly = true;
            this.m_txtZLKH.Size = new System.Drawing.Size(133, 26);
            this.m_txtZLKH.TabIndex = 3;
            // 
            // m_txtBirthDay
            // 
            this.m_txtBirthDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.m_txtBirthDay.Location = new System.Drawing.Point(344, 46);
            this.m_txtBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtBirthDay.ReadOnly = true;
            this.m_txtBirthDay.Size = new System.Drawing.Size(133, 26);
            this.m_txtBirthDay.TabIndex = 6;
            this.m_txtBirthDay.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_txtInhabitantID_MouseDoubleClick);
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.White;
            this.panel27.Controls.Add(this.linkLabel1);
            this.panel27.Controls.Add(this.label30);
            this.panel27.Controls.Add(this.m_txtChieldName);
            this.panel27.Controls.Add(this.m_txtZLKH);
            this.panel27.Controls.Add(this.m_txtSex);
            this.panel27.Controls.Add(this.m_txtBirthDay);
            this.panel27.Controls.Add(this.label4);
            this.panel27.Controls.Add(this.m_txtInhabitantID);
            this.panel27.Controls.Add(this.lbl);
            this.panel27.Controls.Add(this.m_txtIdCardNo);
            this.panel27.Controls.Add(this.label8);
            this.panel27.Controls.Add(this.m_txtHomeAddress);
            this.panel27.Controls.Add(this.label7);
            this.panel27.Controls.Add(this.label6);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel27.Location = new System.Drawing.Point(0, 27);
            this.panel27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(998, 82);
            this.panel27.TabIndex = 1;
            // 
            // m_tltRemind
            // 
            this.m_tltRemind.AutoPopDelay = 5000;
            this.m_tltRemind.InitialDelay = 3000;
            this.m_tltRemind.IsBalloon = true;
            this.m_tltRemind.ReshowDelay = 100;
            this.m_tltRemind.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ctlNewbornHomeVisitRecord
            // 
            this.AccessibleDescription = "新生儿家庭访视记录";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_tabCheckType);
            this.Controls.Add(this.panel27);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlNewbornHomeVisitRecord";
            this.Size = new System.Drawing.Size(998, 869);
            this.Tag = "";
            this.Load += new System.EventHandler(this.ctlNewbornHomeVisitRecord_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.m_tabCheckType.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.m_pnlIsAddGTSW.ResumeLayout(false);
            this.m_pnlIsAddGTSW.PerformLayout();
            this.m_pnlWYFS.ResumeLayout(false);
            this.m_pnlWYFS.PerformLayout();
            this.m_pnlGLBTZ.ResumeLayout(false);
            this.m_pnlGLBTZ.PerformLayout();
            this.m_pnlTGFY.ResumeLayout(false);
            this.m_pnlTGFY.PerformLayout();
            this.m_pnlGLBZZ.ResumeLayout(false);
            this.m_pnlGLBZZ.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.m_pnlQX.ResumeLayout(false);
            this.m_pnlQX.PerformLayout();
            this.m_pnlPF.ResumeLayout(false);
            this.m_pnlPF.PerformLayout();
            this.m_pnlBT.ResumeLayout(false);
            this.m_pnlBT.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.m_pnlGMSZQ.ResumeLayout(false);
            this.m_pnlGMSZQ.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.m_pnlSZ.ResumeLayout(false);
            this.m_pnlSZ.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.m_pnlQB.ResumeLayout(false);
            this.m_pnlQB.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.m_pnlYEQHB.ResumeLayout(false);
            this.m_pnlYEQHB.PerformLayout();
            this.m_pnlGMS.ResumeLayout(false);
            this.m_pnlGMS.PerformLayout();
            this.m_pnlFYPGSJ.ResumeLayout(false);
            this.m_pnlFYPGSJ.PerformLayout();
            this.m_pnlFYPGXW.ResumeLayout(false);
            this.m_pnlFYPGXW.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.m_pnlBetween.ResumeLayout(false);
            this.m_pnlBetween.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.m_gpbHistoryRecord.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
