namespace jalmeDor.CommunityModule
{
    partial class ctlNewbornHomeVisitRecord
    {
        #region 组件设计器生成的代码

        private void InitializeComponentPart3()
        {
            this.m_txtNextPlace.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtNextPlace.Location = new System.Drawing.Point(373, 354);
            this.m_txtNextPlace.m_BlnEnableItemEventMenu = true;
            this.m_txtNextPlace.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtNextPlace.MaxLength = 20;
            this.m_txtNextPlace.Name = "m_txtNextPlace";
            this.m_txtNextPlace.SelectedIndex = -1;
            this.m_txtNextPlace.SelectedItem = null;
            this.m_txtNextPlace.SelectionStart = 0;
            this.m_txtNextPlace.Size = new System.Drawing.Size(311, 26);
            this.m_txtNextPlace.TabIndex = 15;
            this.m_txtNextPlace.TextBackColor = System.Drawing.Color.White;
            this.m_txtNextPlace.TextForeColor = System.Drawing.Color.Black;
            this.m_txtNextPlace.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtNextPlace.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtNextPlace.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtNextPlace.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            
            // 
            // m_txtQTQK
            // 
            this.m_txtQTQK.AccessibleDescription = "";
            this.m_txtQTQK.BorderColor = System.Drawing.Color.Silver;
            this.m_txtQTQK.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtQTQK.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtQTQK.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtQTQK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtQTQK.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQTQK.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQTQK.ListBackColor = System.Drawing.Color.White;
            this.m_txtQTQK.ListForeColor = System.Drawing.Color.Black;
            this.m_txtQTQK.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtQTQK.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtQTQK.Location = new System.Drawing.Point(78, 238);
            this.m_txtQTQK.m_BlnEnableItemEventMenu = true;
            this.m_txtQTQK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtQTQK.MaxLength = 50;
            this.m_txtQTQK.Name = "m_txtQTQK";
            this.m_txtQTQK.SelectedIndex = -1;
            this.m_txtQTQK.SelectedItem = null;
            this.m_txtQTQK.SelectionStart = 0;
            this.m_txtQTQK.Size = new System.Drawing.Size(880, 26);
            this.m_txtQTQK.TabIndex = 11;
            this.m_txtQTQK.TextBackColor = System.Drawing.Color.White;
            this.m_txtQTQK.TextForeColor = System.Drawing.Color.Black;
            this.m_txtQTQK.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtQTQK.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtQTQK.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtQTQK.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);

            // 
            // m_txtJSQM
            // 
            this.m_txtJSQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtJSQM.Location = new System.Drawing.Point(811, 390);
            this.m_txtJSQM.m_blnFocuseShow = true;
            this.m_txtJSQM.m_blnIsReGetData = false;
            this.m_txtJSQM.m_blnPagination = true;
            this.m_txtJSQM.m_BlnSendTabSelectOK = true;
            this.m_txtJSQM.m_dtbDataSourse = null;
            this.m_txtJSQM.m_intDelayTime = 100;
            this.m_txtJSQM.m_intPageRows = 10;
            this.m_txtJSQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowLeft;
            this.m_txtJSQM.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtJSQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtJSQM.m_strSaveField = "empid_chr";
            this.m_txtJSQM.m_strShowField = "lastname_vchr";
            this.m_txtJSQM.m_strSQL = null;
            this.m_txtJSQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtJSQM.MaxLength = 15;
            this.m_txtJSQM.Name = "m_txtJSQM";
            this.m_txtJSQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtJSQM.Size = new System.Drawing.Size(147, 26);
            this.m_txtJSQM.TabIndex = 19;
            this.m_txtJSQM.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPersonXSE_GetListDataSource);
            // 
            // m_txtListEntryPersonXSE
            // 
            this.m_txtListEntryPersonXSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonXSE.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtListEntryPersonXSE.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonXSE.Location = new System.Drawing.Point(373, 392);
            this.m_txtListEntryPersonXSE.m_blnFocuseShow = true;
            this.m_txtListEntryPersonXSE.m_blnIsReGetData = false;
            this.m_txtListEntryPersonXSE.m_blnPagination = true;
            this.m_txtListEntryPersonXSE.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonXSE.m_dtbDataSourse = null;
            this.m_txtListEntryPersonXSE.m_intDelayTime = 100;
            this.m_txtListEntryPersonXSE.m_intPageRows = 10;
            this.m_txtListEntryPersonXSE.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowLeft;
            this.m_txtListEntryPersonXSE.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtListEntryPersonXSE.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtListEntryPersonXSE.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonXSE.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonXSE.m_strSQL = null;
            this.m_txtListEntryPersonXSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonXSE.Name = "m_txtListEntryPersonXSE";
            this.m_txtListEntryPersonXSE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListEntryPersonXSE.Size = new System.Drawing.Size(175, 23);
            this.m_txtListEntryPersonXSE.TabIndex = 18;
            this.m_txtListEntryPersonXSE.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPersonXSE_GetListDataSource);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(625, 393);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 20);
            this.label17.TabIndex = 193;
            this.label17.Text = "服务对象监护人或家属签名:";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(7, 241);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(65, 20);
            this.label82.TabIndex = 5;
            this.label82.Text = "其他情况";
            // 
            // m_lbEntryPersonXSE
            // 
            this.m_lbEntryPersonXSE.AutoSize = true;
            this.m_lbEntryPersonXSE.Location = new System.Drawing.Point(313, 393);
            this.m_lbEntryPersonXSE.Name = "m_lbEntryPersonXSE";
            this.m_lbEntryPersonXSE.Size = new System.Drawing.Size(54, 20);
            this.m_lbEntryPersonXSE.TabIndex = 193;
            this.m_lbEntryPersonXSE.Text = "录入人:";
           
            // 
            // tabControl1
            // 
            this.tabControl1.BackBolor = System.Drawing.Color.White;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(96, 25);
            this.tabControl1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabControl1.Location = new System.Drawing.Point(3, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabControl1.Size = new System.Drawing.Size(984, 450);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel32);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(976, 417);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第一页";
            
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.m_lklMother);
            this.panel32.Controls.Add(this.m_lklFather);
            this.panel32.Controls.Add(this.m_txt_XL);
            this.panel32.Controls.Add(this.lblTW);
            this.panel32.Controls.Add(this.label12);
            this.panel32.Controls.Add(this.lblY);
            this.panel32.Controls.Add(this.m_txt_TW);
            this.panel32.Controls.Add(this.lblHXPL);
            this.panel32.Controls.Add(this.panel10);
            this.panel32.Controls.Add(this.label20);
            this.panel32.Controls.Add(this.m_txtFatherName);
            this.panel32.Controls.Add(this.m_txt_HXPL);
            this.panel32.Controls.Add(this.lblSZHDD);
            this.panel32.Controls.Add(this.m_txtMotherName);
            this.panel32.Controls.Add(this.panel11);
            this.panel32.Controls.Add(this.label9);
            this.panel32.Controls.Add(this.m_txtMotherWorkUnit);
            this.panel32.Controls.Add(this.label18);
            this.panel32.Controls.Add(this.m_txtFatherWorkUnit);
            this.panel32.Controls.Add(this.label10);
            this.panel32.Controls.Add(this.label31);
            this.panel32.Controls.Add(this.label13);
            this.panel32.Controls.Add(this.label32);
            this.panel32.Controls.Add(this.label14);
            this.panel32.Controls.Add(this.m_dtpMotherBirthDay);
            this.panel32.Controls.Add(this.label15);
            this.panel32.Controls.Add(this.m_dtpFatherBirthDay);
            this.panel32.Controls.Add(this.label16);
            this.panel32.Controls.Add(this.panel9);
            this.panel32.Controls.Add(this.m_txtFatherWork);
            this.panel32.Controls.Add(this.label22);
            this.panel32.Controls.Add(this.m_txtMotherWork);
            this.panel32.Controls.Add(this.label21);
            this.panel32.Controls.Add(this.m_txtFatherPhone);
            this.panel32.Controls.Add(this.m_txt_QX2);
            this.panel32.Controls.Add(this.m_txtMotherPhone);
            this.panel32.Controls.Add(this.m_txt_QX1);
            this.panel32.Controls.Add(this.label38);
            this.panel32.Controls.Add(this.lblQX);
            this.panel32.Controls.Add(this.m_txtBornWeeks);
            this.panel32.Controls.Add(this.panel8);
            this.panel32.Controls.Add(this.lblMotherIll);
            this.panel32.Controls.Add(this.lblMS);
            this.panel32.Controls.Add(this.panel1);
            this.panel32.Controls.Add(this.m_txt_ML);
            this.panel32.Controls.Add(this.label1);
            this.panel32.Controls.Add(this.lblMLDW);
            this.panel32.Controls.Add(this.m_txtName);
            this.panel32.Controls.Add(this.lblML);
            this.panel32.Controls.Add(this.lblCSQK);
            this.panel32.Controls.Add(this.panel2);
            this.panel32.Controls.Add(this.label19);
            this.panel32.Controls.Add(this.panel3);
            this.panel32.Controls.Add(this.label77);
            this.panel32.Controls.Add(this.label76);
            this.panel32.Controls.Add(this.lblSFJX);
            this.panel32.Controls.Add(this.panel34);
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Controls.Add(this.panel5);
            this.panel32.Controls.Add(this.lblXSETL);
            this.panel32.Controls.Add(this.panel7);
            this.panel32.Controls.Add(this.panel6);
            this.panel32.Controls.Add(this.lblWYFS);
            this.panel32.Controls.Add(this.label79);
            this.panel32.Controls.Add(this.lblXSECSTC);
            this.panel32.Controls.Add(this.label78);
            this.panel32.Controls.Add(this.m_txt_CSSC);
            this.panel32.Controls.Add(this.label5);
            this.panel32.Controls.Add(this.m_txtNowWeight);
            this.panel32.Controls.Add(this.label11);
            this.panel32.Controls.Add(this.m_txtXSECSTC);
            this.panel32.Controls.Add(this.lblCSSC);
            this.panel32.Location = new System.Drawing.Point(3, 4);
            this.panel32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(970, 425);
            this.panel32.TabIndex = 0;
            // 
            // m_lklMother
            // 
            this.m_lklMother.AutoSize = true;
            this.m_lklMother.Location = new System.Drawing.Point(8, 42);
            this.m_lklMother.Name = "m_lklMother";
            this.m_lklMother.Size = new System.Drawing.Size(65, 20);
            this.m_lklMother.TabIndex = 6;
            this.m_lklMother.TabStop = true;
            this.m_lklMother.Text = "母亲姓名";
            this.m_lklMother.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lklMother_LinkClicked);
            // 
            // m_lklFather
            // 
            this.m_lklFather.AutoSize = true;
            this.m_lklFather.Location = new System.Drawing.Point(8, 6);
            this.m_lklFather.Name = "m_lklFather";
            this.m_lklFather.Size = new System.Drawing.Size(65, 20);
            this.m_lklFather.TabIndex = 0;
            this.m_lklFather.TabStop = true;
            this.m_lklFather.Text = "父亲姓名";
            this.m_lklFather.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lklFather_LinkClicked);
            // 
            // m_txt_XL
            // 
            this.m_txt_XL.Location = new System.Drawing.Point(155, 290);
            this.m_txt_XL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_XL.MaxLength = 3;
            this.m_txt_XL.Name = "m_txt_XL";
            this.m_txt_XL.Size = new System.Drawing.Size(54, 26);
            this.m_txt_XL.TabIndex = 28;
            // 
            // lblTW
            // 
            this.lblTW.AutoSize = true;
            this.lblTW.Location = new System.Drawing.Point(636, 253);
            this.lblTW.Name = "lblTW";
            this.lblTW.Size = new System.Drawing.Size(45, 20);
            this.lblTW.TabIndex = 138;
            this.lblTW.Text = "体  温";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(742, 253);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(23, 20);
            this.label12.TabIndex = 139;
            this.label12.Text = "℃";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(9, 366);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(23, 20);
            this.lblY.TabIndex = 163;
            this.lblY.Text = "眼";
            // 
            // m_txt_TW
            // 
            this.m_txt_TW.Location = new System.Drawing.Point(685, 250);
            this.m_txt_TW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_TW.MaxLength = 4;
            this.m_txt_TW.Name = "m_txt_TW";
            this.m_txt_TW.Size = new System.Drawing.Size(54, 26);
            this.m_txt_TW.TabIndex = 25;
            this.m_txt_TW.TextChanged += new System.EventHandler(this.m_txt_TW_TextChanged);
            // 
            // lblHXPL
            // 
            this.lblHXPL.AutoSize = true;
            this.lblHXPL.Location = new System.Drawing.Point(773, 254);
            this.lblHXPL.Name = "lblHXPL";
            this.lblHXPL.Size = new System.Drawing.Size(65, 20);
            this.lblHXPL.TabIndex = 140;
            this.lblHXPL.Text = "呼吸频率";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_txt_Y_YC);
            this.panel10.Controls.Add(this.m_rdb_Y_YC);
            this.panel10.Controls.Add(this.m_rdb_Y_WJYC);
            this.panel10.Location = new System.Drawing.Point(35, 357);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(393, 39);
            this.panel10.TabIndex = 33;
            // 
            // m_txt_Y_YC
            // 
            this.m_txt_Y_YC.AccessibleDescription = "";
            this.m_txt_Y_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_Y_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_Y_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_Y_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_Y_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_Y_YC.Enabled = false;
            this.m_txt_Y_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_Y_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_Y_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_Y_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_Y_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_Y_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_Y_YC.Location = new System.Drawing.Point(166, 6);
            this.m_txt_Y_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_Y_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_Y_YC.MaxLength = 20;
            this.m_txt_Y_YC.Name = "m_txt_Y_YC";
            this.m_txt_Y_YC.SelectedIndex = -1;
            this.m_txt_Y_YC.SelectedItem = null;
            this.m_txt_Y_YC.SelectionStart = 0;
            this.m_txt_Y_YC.Size = new System.Drawing.Size(215, 26);
            this.m_txt_Y_YC.TabIndex = 2;
            this.m_txt_Y_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_Y_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_Y_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_Y_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_Y_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_Y_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_Y_YC
            // 
            this.m_rdb_Y_YC.AutoSize = true;
            this.m_rdb_Y_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_Y_YC.Location = new System.Drawing.Point(103, 7);
            this.m_rdb_Y_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_Y_YC.Name = "m_rdb_Y_YC";
            this.m_rdb_Y_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_Y_YC.TabIndex = 1;
            this.m_rdb_Y_YC.TabStop = true;
            this.m_rdb_Y_YC.Text = "异常";
            this.m_rdb_Y_YC.UseVisualStyleBackColor = true;
            this.m_rdb_Y_YC.CheckedChanged += new System.EventHandler(this.m_rdb_Y_YC_CheckedChanged);
            // 
            // m_rdb_Y_WJYC
            // 
            this.m_rdb_Y_WJYC.AutoSize = true;
            this.m_rdb_Y_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_Y_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_Y_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_Y_WJYC.Name = "m_rdb_Y_WJYC";
            this.m_rdb_Y_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdb_Y_WJYC.TabIndex = 0;
            this.m_rdb_Y_WJYC.TabStop = true;
            this.m_rdb_Y_WJYC.Text = "未见异常";
            this.m_rdb_Y_WJYC.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(898, 253);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 20);
            this.label20.TabIndex = 142;
            this.label20.Text = "次/分钟";
            // 
            // m_txtFatherName
            // 
            this.m_txtFatherName.Location = new System.Drawing.Point(78, 4);
            this.m_txtFatherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherName.Name = "m_txtFatherName";
            this.m_txtFatherName.ReadOnly = true;
            this.m_txtFatherName.Size = new System.Drawing.Size(115, 26);
            this.m_txtFatherName.TabIndex = 1;
            // 
            // m_txt_HXPL
            // 
            this.m_txt_HXPL.Location = new System.Drawing.Point(841, 251);
            this.m_txt_HXPL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_HXPL.MaxLength = 3;
            this.m_txt_HXPL.Name = "m_txt_HXPL";
            this.m_txt_HXPL.Size = new System.Drawing.Size(54, 26);
            this.m_txt_HXPL.TabIndex = 26;
            // 
            // lblSZHDD
            // 
            this.lblSZHDD.AutoSize = true;
            this.lblSZHDD.Location = new System.Drawing.Point(443, 367);
            this.lblSZHDD.Name = "lblSZHDD";
            this.lblSZHDD.Size = new System.Drawing.Size(79, 20);
            this.lblSZHDD.TabIndex = 165;
            this.lblSZHDD.Text = "四肢活动度";
            // 
            // m_txtMotherName
            // 
            this.m_txtMotherName.Location = new System.Drawing.Point(78, 40);
            this.m_txtMotherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherName.Name = "m_txtMotherName";
            this.m_txtMotherName.ReadOnly = true;
            this.m_txtMotherName.Size = new System.Drawing.Size(115, 26);
            this.m_txtMotherName.TabIndex = 7;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_txt_SZHDD_YC);
            this.panel11.Controls.Add(this.m_rdb_SZHDD_YC);
            this.panel11.Controls.Add(this.m_rdb_SZHDD_WJYC);
            this.panel11.Location = new System.Drawing.Point(523, 357);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(438, 39);
            this.panel11.TabIndex = 34;
            // 
            // m_txt_SZHDD_YC
            // 
            this.m_txt_SZHDD_YC.AccessibleDescription = "";
            this.m_txt_SZHDD_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_SZHDD_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_SZHDD_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_SZHDD_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_SZHDD_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_SZHDD_YC.Enabled = false;
            this.m_txt_SZHDD_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_SZHDD_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_SZHDD_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_SZHDD_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_SZHDD_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_SZHDD_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_SZHDD_YC.Location = new System.Drawing.Point(162, 6);
            this.m_txt_SZHDD_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_SZHDD_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_SZHDD_YC.MaxLength = 20;
            this.m_txt_SZHDD_YC.Name = "m_txt_SZHDD_YC";
            this.m_txt_SZHDD_YC.SelectedIndex = -1;
            this.m_txt_SZHDD_YC.SelectedItem = null;
            this.m_txt_SZHDD_YC.SelectionStart = 0;
            this.m_txt_SZHDD_YC.Size = new System.Drawing.Size(269, 26);
            this.m_txt_SZHDD_YC.TabIndex = 2;
            this.m_txt_SZHDD_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_SZHDD_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_SZHDD_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_SZHDD_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_SZHDD_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_SZHDD_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txt_SZHDD_YC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txt_SZHDD_YC_KeyDown);
            // 
            // m_rdb_SZHDD_YC
            // 
            this.m_rdb_SZHDD_YC.AutoSize = true;
            this.m_rdb_SZHDD_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_SZHDD_YC.Location = new System.Drawing.Point(99, 7);
            this.m_rdb_SZHDD_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_SZHDD_YC.Name = "m_rdb_SZHDD_YC";
            this.m_rdb_SZHDD_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_SZHDD_YC.TabIndex = 1;
            this.m_rdb_SZHDD_YC.TabStop = true;
            this.m_rdb_SZHDD_YC.Text = "异常";
            this.m_rdb_SZHDD_YC.UseVisualStyleBackColor = true;
            this.m_rdb_SZHDD_YC.CheckedChanged += new System.EventHandler(this.m_rdb_SZHDD_YC_CheckedChanged);
            // 
            // m_rdb_SZHDD_WJYC
            // 
            this.m_rdb_SZHDD_WJYC.AutoSize = true;
            this.m_rdb_SZHDD_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_SZHDD_WJYC.Location = new System.Drawing.Point(6, 7);
            this.m_rdb_SZHDD_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_SZHDD_WJYC.Name = "m_rdb_SZHDD_WJYC";
            this.m_rdb_SZHDD_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdb_SZHDD_WJYC.TabIndex = 0;
            this.m_rdb_SZHDD_WJYC.TabStop = true;
            this.m_rdb_SZHDD_WJYC.Text = "未见异常";
            this.m_rdb_SZHDD_WJYC.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(738, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 11;
            this.label9.Text = "出生日期";
            // 
            // m_txtMotherWorkUnit
            // 
            this.m_txtMotherWorkUnit.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtMotherWorkUnit.Location = new System.Drawing.Point(450, 40);
            this.m_txtMotherWorkUnit.m_blnFocuseShow = true;
            this.m_txtMotherWorkUnit.m_blnIsReGetData = false;
            this.m_txtMotherWorkUnit.m_blnPagination = false;
            this.m_txtMotherWorkUnit.m_BlnSendTabSelectOK = true;
            this.m_txtMotherWorkUnit.m_dtbDataSourse = null;
            this.m_txtMotherWorkUnit.m_intDelayTime = 100;
            this.m_txtMotherWorkUnit.m_intPageRows = 10;
            this.m_txtMotherWorkUnit.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowRight;
            this.m_txtMotherWorkUnit.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtMotherWorkUnit.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_txtMotherWorkUnit.m_strSaveField = "dictseqid_chr";
            this.m_txtMotherWorkUnit.m_strShowField = "dictname_vchr";
            this.m_txtMotherWorkUnit.m_strSQL = null;
            this.m_txtMotherWorkUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherWorkUnit.Name = "m_txtMotherWorkUnit";
            this.m_txtMotherWorkUnit.Size = new System.Drawing.Size(93, 26);
            this.m_txtMotherWorkUnit.TabIndex = 9;
            this.m_txtMotherWorkUnit.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMotherWorkUnit_GetListDataSource);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 81);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "出生孕周";
            // 
            // m_txtFatherWorkUnit
            // 
            this.m_txtFatherWorkUnit.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtFatherWorkUnit.Location = new System.Drawing.Point(450, 4);
            this.m_txtFatherWorkUnit.m_blnFocuseShow = true;
            this.m_txtFatherWorkUnit.m_blnIsReGetData = false;
            this.m_txtFatherWorkUnit.m_blnPagination = false;
            this.m_txtFatherWorkUnit.m_BlnSendTabSelectOK = true;
            this.m_txtFatherWorkUnit.m_dtbDataSourse = null;
            this.m_txtFatherWorkUnit.m_intDelayTime = 100;
            this.m_txtFatherWorkUnit.m_intPageRows = 10;
            this.m_txtFatherWorkUnit.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowRight;
            this.m_txtFatherWorkUnit.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtFatherWorkUnit.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_txtFatherWorkUnit.m_strSaveField = "dictseqid_chr";
            this.m_txtFatherWorkUnit.m_strShowField = "dictname_vchr";
            this.m_txtFatherWorkUnit.m_strSQL = null;
            this.m_txtFatherWorkUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherWorkUnit.Name = "m_txtFatherWorkUnit";
            this.m_txtFatherWorkUnit.Size = new System.Drawing.Size(93, 26);
            this.m_txtFatherWorkUnit.TabIndex = 3;
            this.m_txtFatherWorkUnit.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMotherWorkUnit_GetListDataSource);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(738, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 12;
            this.label10.Text = "出生日期";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(381, 41);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 20);
            this.label31.TabIndex = 162;
            this.label31.Text = "工作单位";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(209, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "职  业";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(381, 6);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 20);
            this.label32.TabIndex = 161;
            this.label32.Text = "工作单位";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(209, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 20);
            this.label14.TabIndex = 16;
            this.label14.Text = "职  业";
            // 
            // m_dtpMotherBirthDay
            // 
            this.m_dtpMotherBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_dtpMotherBirthDay.Enabled = false;
            this.m_dtpMotherBirthDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpMotherBirthDay.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpMotherBirthDay.Location = new System.Drawing.Point(807, 40);
            this.m_dtpMotherBirthDay.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYYMMDD_ZH;
            this.m_dtpMotherBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpMotherBirthDay.Mask = "0000年90月90日";
            this.m_dtpMotherBirthDay.Name = "m_dtpMotherBirthDay";
            this.m_dtpMotherBirthDay.Size = new System.Drawing.Size(148, 26);
            this.m_dtpMotherBirthDay.TabIndex = 11;
            this.m_dtpMotherBirthDay.ValidatingType = typeof(System.DateTime);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(558, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 20);
            this.label15.TabIndex = 17;
            this.label15.Text = "联系电话";
            // 
            // m_dtpFatherBirthDay
            // 
            this.m_dtpFatherBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_dtpFatherBirthDay.Enabled = false;
            this.m_dtpFatherBirthDay.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpFatherBirthDay.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpFatherBirthDay.Location = new System.Drawing.Point(807, 4);
            this.m_dtpFatherBirthDay.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYYMMDD_ZH;
            this.m_dtpFatherBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpFatherBirthDay.Mask = "0000年90月90日";
            this.m_dtpFatherBirthDay.Name = "m_dtpFatherBirthDay";
            this.m_dtpFatherBirthDay.Size = new System.Drawing.Size(148, 26);
            this.m_dtpFatherBirthDay.TabIndex = 5;
            this.m_dtpFatherBirthDay.ValidatingType = typeof(System.DateTime);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(558, 42);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 20);
            this.label16.TabIndex = 18;
            this.label16.Text = "联系电话";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_txt_QX_QT);
            this.panel9.Controls.Add(this.m_rdb_QX_AX);
            this.panel9.Controls.Add(this.m_rdb_QX_QT);
            this.panel9.Controls.Add(this.m_rdb_QX_PL);
            this.panel9.Controls.Add(this.m_rdb_QX_ZC);
            this.panel9.Location = new System.Drawing.Point(256, 322);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(706, 39);
            this.panel9.TabIndex = 32;
            // 
            // m_txt_QX_QT
            // 
            this.m_txt_QX_QT.AccessibleDescription = "";
            this.m_txt_QX_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_QX_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_QX_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_QX_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_QX_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_QX_QT.Enabled = false;
            this.m_txt_QX_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_QX_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_QX_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txt_QX_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_QX_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_QX_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_QX_QT.Location = new System.Drawing.Point(287, 6);
            this.m_txt_QX_QT.m_BlnEnableItemEventMenu = true;
            this.m_txt_QX_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_QX_QT.MaxLength = 20;
            this.m_txt_QX_QT.Name = "m_txt_QX_QT";
            this.m_txt_QX_QT.SelectedIndex = -1;
            this.m_txt_QX_QT.SelectedItem = null;
            this.m_txt_QX_QT.SelectionStart = 0;
            this.m_txt_QX_QT.Size = new System.Drawing.Size(411, 26);
            this.m_txt_QX_QT.TabIndex = 4;
            this.m_txt_QX_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txt_QX_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_QX_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_QX_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_QX_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_QX_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_QX_AX
            // 
            this.m_rdb_QX_AX.AutoSize = true;
            this.m_rdb_QX_AX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QX_AX.Location = new System.Drawing.Point(153, 7);
            this.m_rdb_QX_AX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QX_AX.Name = "m_rdb_QX_AX";
            this.m_rdb_QX_AX.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_QX_AX.TabIndex = 2;
            this.m_rdb_QX_AX.TabStop = true;
            this.m_rdb_QX_AX.Text = "凹陷";
            this.m_rdb_QX_AX.UseVisualStyleBackColor = true;
            // 
            // m_rdb_QX_QT
            // 
            this.m_rdb_QX_QT.AutoSize = true;
            this.m_rdb_QX_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QX_QT.Location = new System.Drawing.Point(226, 7);
            this.m_rdb_QX_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QX_QT.Name = "m_rdb_QX_QT";
            this.m_rdb_QX_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_QX_QT.TabIndex = 3;
            this.m_rdb_QX_QT.TabStop = true;
            this.m_rdb_QX_QT.Text = "其他";
            this.m_rdb_QX_QT.UseVisualStyleBackColor = true;
            this.m_rdb_QX_QT.CheckedChanged += new System.EventHandler(this.m_rdb_QX_QT_CheckedChanged);
            // 
            // m_rdb_QX_PL
            // 
            this.m_rdb_QX_PL.AutoSize = true;
            this.m_rdb_QX_PL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QX_PL.Location = new System.Drawing.Point(79, 7);
            this.m_rdb_QX_PL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QX_PL.Name = "m_rdb_QX_PL";
            this.m_rdb_QX_PL.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_QX_PL.TabIndex = 1;
            this.m_rdb_QX_PL.TabStop = true;
            this.m_rdb_QX_PL.Text = "膨隆";
            this.m_rdb_QX_PL.UseVisualStyleBackColor = true;
            // 
            // m_rdb_QX_ZC
            // 
            this.m_rdb_QX_ZC.AutoSize = true;
            this.m_rdb_QX_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QX_ZC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_QX_ZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QX_ZC.Name = "m_rdb_QX_ZC";
            this.m_rdb_QX_ZC.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_QX_ZC.TabIndex = 0;
            this.m_rdb_QX_ZC.TabStop = true;
            this.m_rdb_QX_ZC.Text = "正常";
            this.m_rdb_QX_ZC.UseVisualStyleBackColor = true;
            // 
            // m_txtFatherWork
            // 
            this.m_txtFatherWork.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtFatherWork.Location = new System.Drawing.Point(259, 4);
            this.m_txtFatherWork.m_blnFocuseShow = true;
            this.m_txtFatherWork.m_blnIsReGetData = false;
            this.m_txtFatherWork.m_blnPagination = false;
            this.m_txtFatherWork.m_BlnSendTabSelectOK = true;
            this.m_txtFatherWork.m_dtbDataSourse = null;
            this.m_txtFatherWork.m_intDelayTime = 100;
            this.m_txtFatherWork.m_intPageRows = 10;
            this.m_txtFatherWork.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowRight;
            this.m_txtFatherWork.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtFatherWork.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_txtFatherWork.m_strSaveField = "dictseqid_chr";
            this.m_txtFatherWork.m_strShowField = "dictname_vchr";
            this.m_txtFatherWork.m_strSQL = null;
            this.m_txtFatherWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherWork.Name = "m_txtFatherWork";
            this.m_txtFatherWork.Size = new System.Drawing.Size(109, 26);
            this.m_txtFatherWork.TabIndex = 2;
            this.m_txtFatherWork.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtFatherWork_GetListDataSource);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(223, 330);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 20);
            this.label22.TabIndex = 152;
            this.label22.Text = "cm";
            // 
            // m_txtMotherWork
            // 
            this.m_txtMotherWork.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Pinying;
            this.m_txtMotherWork.Location = new System.Drawing.Point(259, 40);
            this.m_txtMotherWork.m_blnFocuseShow = true;
            this.m_txtMotherWork.m_blnIsReGetData = false;
            this.m_txtMotherWork.m_blnPagination = false;
            this.m_txtMotherWork.m_BlnSendTabSelectOK = true;
            this.m_txtMotherWork.m_dtbDataSourse = null;
            this.m_txtMotherWork.m_intDelayTime = 100;
            this.m_txtMotherWork.m_intPageRows = 10;
            this.m_txtMotherWork.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BelowRight;
            this.m_txtMotherWork.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtMotherWork.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_txtMotherWork.m_strSaveField = "dictseqid_chr";
            this.m_txtMotherWork.m_strShowField = "dictname_vchr";
            this.m_txtMotherWork.m_strSQL = null;
            this.m_txtMotherWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherWork.Name = "m_txtMotherWork";
            this.m_txtMotherWork.Size = new System.Drawing.Size(109, 26);
            this.m_txtMotherWork.TabIndex = 8;
            this.m_txtMotherWork.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMotherWork_GetListDataSource);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(121, 330);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 20);
            this.label21.TabIndex = 151;
            this.label21.Text = "cm X";
            // 
            // m_txtFatherPhone
            // 
            this.m_txtFatherPhone.Location = new System.Drawing.Point(627, 4);
            this.m_txtFatherPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherPhone.Name = "m_txtFatherPhone";
            this.m_txtFatherPhone.Size = new System.Drawing.Size(93, 26);
            this.m_txtFatherPhone.TabIndex = 4;
            // 
            // m_txt_QX2
            // 
            this.m_txt_QX2.Location = new System.Drawing.Point(166, 327);
            this.m_txt_QX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_QX2.Name = "m_txt_QX2";
            this.m_txt_QX2.Size = new System.Drawing.Size(54, 26);
            this.m_txt_QX2.TabIndex = 31;
            // 
            // m_txtMotherPhone
            // 
            this.m_txtMotherPhone.Location = new System.Drawing.Point(627, 40);
            this.m_txtMotherPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherPhone.Name = "m_txtMotherPhone";
            this.m_txtMotherPhone.Size = new System.Drawing.Size(93, 26);
            this.m_txtMotherPhone.TabIndex = 10;
            // 
            // m_txt_QX1
            // 
            this.m_txt_QX1.Location = new System.Drawing.Point(56, 327);
            this.m_txt_QX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_QX1.Name = "m_txt_QX1";
            this.m_txt_QX1.Size = new System.Drawing.Size(61, 26);
            this.m_txt_QX1.TabIndex = 30;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(171, 82);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(23, 20);
            this.label38.TabIndex = 108;
            this.label38.Text = "周";
            // 
            // lblQX
            // 
            this.lblQX.AutoSize = true;
            this.lblQX.Location = new System.Drawing.Point(8, 330);
            this.lblQX.Name = "lblQX";
            this.lblQX.Size = new System.Drawing.Size(45, 20);
            this.lblQX.TabIndex = 148;
            this.lblQX.Text = "前  囟";
            // 
            // m_txtBornWeeks
            // 
            this.m_txtBornWeeks.Location = new System.Drawing.Point(78, 78);
            this.m_txtBornWeeks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBornWeeks.MaxLength = 5;
            this.m_txtBornWeeks.Name = "m_txtBornWeeks";
            this.m_txtBornWeeks.Size = new System.Drawing.Size(91, 26);
            this.m_txtBornWeeks.TabIndex = 12;
            this.m_txtBornWeeks.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtBornWeeks_Validating);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_txt_MS_QT);
            this.panel8.Controls.Add(this.m_rdb_MS_QT);
            this.panel8.Controls.Add(this.m_rdb_MS_HRAN);
            this.panel8.Controls.Add(this.m_rdb_MS_HR);
            this.panel8.Location = new System.Drawing.Point(256, 284);
            this.panel8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(706, 39);
            this.panel8.TabIndex = 29;
            // 
            // m_txt_MS_QT
            // 
            this.m_txt_MS_QT.AccessibleDescription = "";
            this.m_txt_MS_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_MS_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_MS_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_MS_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_MS_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_MS_QT.Enabled = false;
            this.m_txt_MS_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_MS_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_MS_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txt_MS_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_MS_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_MS_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_MS_QT.Location = new System.Drawing.Point(207, 6);
            this.m_txt_MS_QT.m_BlnEnableItemEventMenu = true;
            this.m_txt_MS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_MS_QT.MaxLength = 20;
            this.m_txt_MS_QT.Name = "m_txt_MS_QT";
            this.m_txt_MS_QT.SelectedIndex = -1;
            this.m_txt_MS_QT.SelectedItem = null;
            this.m_txt_MS_QT.SelectionStart = 0;
            this.m_txt_MS_QT.Size = new System.Drawing.Size(491, 26);
            this.m_txt_MS_QT.TabIndex = 3;
            this.m_txt_MS_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txt_MS_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_MS_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_MS_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_MS_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_MS_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_MS_QT
            // 
            this.m_rdb_MS_QT.AutoSize = true;
            this.m_rdb_MS_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_MS_QT.Location = new System.Drawing.Point(147, 7);
            this.m_rdb_MS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_MS_QT.Name = "m_rdb_MS_QT";
            this.m_rdb_MS_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_MS_QT.TabIndex = 2;
            this.m_rdb_MS_QT.TabStop = true;
            this.m_rdb_MS_QT.Text = "其他";
            this.m_rdb_MS_QT.UseVisualStyleBackColor = true;
            this.m_rdb_MS_QT.CheckedChanged += new System.EventHandler(this.m_rdb_MS_QT_CheckedChanged);
            // 
            // m_rdb_MS_HRAN
            // 
            this.m_rdb_MS_HRAN.AutoSize = true;
            this.m_rdb_MS_HRAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_MS_HRAN.Location = new System.Drawing.Point(75, 7);
            this.m_rdb_MS_HRAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_MS_HRAN.Name = "m_rdb_MS_HRAN";
            this.m_rdb_MS_HRAN.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_MS_HRAN.TabIndex = 1;
            this.m_rdb_MS_HRAN.TabStop = true;
            this.m_rdb_MS_HRAN.Text = "黄染";
            this.m_rdb_MS_HRAN.UseVisualStyleBackColor = true;
            // 
            // m_rdb_MS_HR
            // 
            this.m_rdb_MS_HR.AutoSize = true;
            this.m_rdb_MS_HR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_MS_HR.Location = new System.Drawing.Point(3, 7);
            this.m_rdb_MS_HR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_MS_HR.Name = "m_rdb_MS_HR";
            this.m_rdb_MS_HR.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_MS_HR.TabIndex = 0;
            this.m_rdb_MS_HR.TabStop = true;
            this.m_rdb_MS_HR.Text = "红润";
            this.m_rdb_MS_HR.UseVisualStyleBackColor = true;
            // 
            // lblMotherIll
            // 
            this.lblMotherIll.AutoSize = true;
            this.lblMotherIll.Location = new System.Drawing.Point(206, 82);
            this.lblMotherIll.Name = "lblMotherIll";
            this.lblMotherIll.Size = new System.Drawing.Size(163, 20);
            this.lblMotherIll.TabIndex = 115;
            this.lblMotherIll.Text = "母亲妊娠期患病疾病情况";
            // 
            // lblMS
            // 
            this.lblMS.AutoSize = true;
            this.lblMS.Location = new System.Drawing.Point(215, 292);
            this.lblMS.Name = "lblMS";
            this.lblMS.Size = new System.Drawing.Size(41, 20);
            this.lblMS.TabIndex = 146;
            this.lblMS.Text = "面 色";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_txt_MotherIll_QT);
            this.panel1.Controls.Add(this.m_rdb_MotherIll_QT);
            this.panel1.Controls.Add(this.m_rdb_MotherIll_RCQGXY);
            this.panel1.Controls.Add(this.m_rdb_MotherIll_TNB);
            this.panel1.Location = new System.Drawing.Point(372, 72);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(577, 39);
            this.panel1.TabIndex = 13;
            // 
            // m_txt_MotherIll_QT
            // 
            this.m_txt_MotherIll_QT.AccessibleDescription = "";
            this.m_txt_MotherIll_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_MotherIll_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_MotherIll_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_MotherIll_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_MotherIll_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_MotherIll_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_MotherIll_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_MotherIll_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txt_MotherIll_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_MotherIll_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_MotherIll_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_MotherIll_QT.Location = new System.Drawing.Point(273, 8);
            this.m_txt_MotherIll_QT.m_BlnEnableItemEventMenu = true;
            this.m_txt_MotherIll_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_MotherIll_QT.MaxLength = 20;
            this.m_txt_MotherIll_QT.Name = "m_txt_MotherIll_QT";
            this.m_txt_MotherIll_QT.SelectedIndex = -1;
            this.m_txt_MotherIll_QT.SelectedItem = null;
            this.m_txt_MotherIll_QT.SelectionStart = 0;
            this.m_txt_MotherIll_QT.Size = new System.Drawing.Size(301, 26);
            this.m_txt_MotherIll_QT.TabIndex = 3;
            this.m_txt_MotherIll_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txt_MotherIll_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_MotherIll_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_MotherIll_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_MotherIll_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_MotherIll_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_MotherIll_QT
            // 
            this.m_rdb_MotherIll_QT.AutoSize = true;
            this.m_rdb_MotherIll_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_MotherIll_QT.Location = new System.Drawing.Point(209, 7);
            this.m_rdb_MotherIll_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_MotherIll_QT.Name = "m_rdb_MotherIll_QT";
            this.m_rdb_MotherIll_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdb_MotherIll_QT.TabIndex = 2;
            this.m_rdb_MotherIll_QT.TabStop = true;
            this.m_rdb_MotherIll_QT.Text = "其他";
            this.m_rdb_MotherIll_QT.UseVisualStyleBackColor = true;
            this.m_rdb_MotherIll_QT.CheckedChanged += new System.EventHandler(this.m_rdb_MotherIll_QT_CheckedChanged);
            // 
            // m_rdb_MotherIll_RCQGXY
            // 
            this.m_rdb_MotherIll_RCQGXY.AutoSize = true;
            this.m_rdb_MotherIll_RCQGXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_MotherIll_RCQGXY.Location = new System.Drawing.Point(85, 7);
            this.m_rdb_MotherIll_RCQGXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_MotherIll_RCQGXY.Name = "m_rdb_MotherIll_RCQGXY";
        }

        #endregion
    }
}
