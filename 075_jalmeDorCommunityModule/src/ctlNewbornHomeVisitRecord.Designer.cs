namespace jalmeDor.CommunityModule
{
    public partial class ctlNewbornHomeVisitRecord : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.m_txt_ZZ_Y_YY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_ZZ_Y_YY.Enabled = false;
            this.m_txt_ZZ_Y_YY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_ZZ_Y_YY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_ZZ_Y_YY.ListBackColor = System.Drawing.Color.White;
            this.m_txt_ZZ_Y_YY.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_ZZ_Y_YY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_ZZ_Y_YY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_ZZ_Y_YY.Location = new System.Drawing.Point(162, 9);
            this.m_txt_ZZ_Y_YY.m_BlnEnableItemEventMenu = true;
            this.m_txt_ZZ_Y_YY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_ZZ_Y_YY.MaxLength = 20;
            this.m_txt_ZZ_Y_YY.Name = "m_txt_ZZ_Y_YY";
            this.m_txt_ZZ_Y_YY.SelectedIndex = -1;
            this.m_txt_ZZ_Y_YY.SelectedItem = null;
            this.m_txt_ZZ_Y_YY.SelectionStart = 0;
            this.m_txt_ZZ_Y_YY.Size = new System.Drawing.Size(312, 26);
            this.m_txt_ZZ_Y_YY.TabIndex = 3;
            this.m_txt_ZZ_Y_YY.TextBackColor = System.Drawing.Color.White;
            this.m_txt_ZZ_Y_YY.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_ZZ_Y_YY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_ZZ_Y_YY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_ZZ_Y_YY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_ZZ_Y_YY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(487, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(79, 20);
            this.label24.TabIndex = 6;
            this.label24.Text = "机构及科室";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(120, 12);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 20);
            this.label23.TabIndex = 2;
            this.label23.Text = "原因";
            // 
            // m_rdb_ZZ_Y
            // 
            this.m_rdb_ZZ_Y.AutoSize = true;
            this.m_rdb_ZZ_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_ZZ_Y.Location = new System.Drawing.Point(61, 9);
            this.m_rdb_ZZ_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_ZZ_Y.Name = "m_rdb_ZZ_Y";
            this.m_rdb_ZZ_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdb_ZZ_Y.TabIndex = 1;
            this.m_rdb_ZZ_Y.TabStop = true;
            this.m_rdb_ZZ_Y.Text = "有";
            this.m_rdb_ZZ_Y.UseVisualStyleBackColor = true;
            this.m_rdb_ZZ_Y.CheckedChanged += new System.EventHandler(this.m_rdb_ZZ_Y_CheckedChanged);
            // 
            // m_rdb_ZZ_W
            // 
            this.m_rdb_ZZ_W.AutoSize = true;
            this.m_rdb_ZZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_ZZ_W.Location = new System.Drawing.Point(3, 9);
            this.m_rdb_ZZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_ZZ_W.Name = "m_rdb_ZZ_W";
            this.m_rdb_ZZ_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdb_ZZ_W.TabIndex = 0;
            this.m_rdb_ZZ_W.TabStop = true;
            this.m_rdb_ZZ_W.Text = "无";
            this.m_rdb_ZZ_W.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.m_txt_QD_QT);
            this.panel22.Controls.Add(this.m_rdb_QD_QBYSC);
            this.panel22.Controls.Add(this.m_rdb_QD_TL);
            this.panel22.Controls.Add(this.m_rdb_QD_QT);
            this.panel22.Controls.Add(this.m_rdb_QD_WT);
            this.panel22.Location = new System.Drawing.Point(49, 197);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(913, 39);
            this.panel22.TabIndex = 10;
            // 
            // m_txt_QD_QT
            // 
            this.m_txt_QD_QT.AccessibleDescription = "";
            this.m_txt_QD_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_QD_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_QD_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_QD_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_QD_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_QD_QT.Enabled = false;
            this.m_txt_QD_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_QD_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_QD_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txt_QD_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_QD_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_QD_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_QD_QT.Location = new System.Drawing.Point(345, 6);
            this.m_txt_QD_QT.m_BlnEnableItemEventMenu = true;
            this.m_txt_QD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_QD_QT.MaxLength = 20;
            this.m_txt_QD_QT.Name = "m_txt_QD_QT";
            this.m_txt_QD_QT.SelectedIndex = -1;
            this.m_txt_QD_QT.SelectedItem = null;
            this.m_txt_QD_QT.SelectionStart = 0;
            this.m_txt_QD_QT.Size = new System.Drawing.Size(564, 26);
            this.m_txt_QD_QT.TabIndex = 4;
            this.m_txt_QD_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txt_QD_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_QD_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_QD_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_QD_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_QD_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_QD_QBYSC
            // 
            this.m_rdb_QD_QBYSC.AutoSize = true;
            this.m_rdb_QD_QBYSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QD_QBYSC.Location = new System.Drawing.Point(157, 7);
            this.m_rdb_QD_QBYSC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QD_QBYSC.Name = "m_rdb_QD_QBYSC";
            this.m_rdb_QD_QBYSC.Size = new System.Drawing.Size(82, 16);
            this.m_rdb_QD_QBYSC.TabIndex = 2;
            this.m_rdb_QD_QBYSC.TabStop = true;
            this.m_rdb_QD_QBYSC.Text = "脐部有渗出";
            this.m_rdb_QD_QBYSC.UseVisualStyleBackColor = true;
            // 
            // m_rdb_QD_TL
            // 
            this.m_rdb_QD_TL.AutoSize = true;
            this.m_rdb_QD_TL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QD_TL.Location = new System.Drawing.Point(80, 7);
            this.m_rdb_QD_TL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QD_TL.Name = "m_rdb_QD_TL";
            this.m_rdb_QD_TL.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_QD_TL.TabIndex = 1;
            this.m_rdb_QD_TL.TabStop = true;
            this.m_rdb_QD_TL.Text = "脱落";
            this.m_rdb_QD_TL.UseVisualStyleBackColor = true;
            // 
            // m_rdb_QD_QT
            // 
            this.m_rdb_QD_QT.AutoSize = true;
            this.m_rdb_QD_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QD_QT.Location = new System.Drawing.Point(281, 7);
            this.m_rdb_QD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QD_QT.Name = "m_rdb_QD_QT";
            this.m_rdb_QD_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_QD_QT.TabIndex = 3;
            this.m_rdb_QD_QT.TabStop = true;
            this.m_rdb_QD_QT.Text = "其他";
            this.m_rdb_QD_QT.UseVisualStyleBackColor = true;
            this.m_rdb_QD_QT.CheckedChanged += new System.EventHandler(this.m_rdb_QD_QT_CheckedChanged);
            // 
            // m_rdb_QD_WT
            // 
            this.m_rdb_QD_WT.AutoSize = true;
            this.m_rdb_QD_WT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_QD_WT.Location = new System.Drawing.Point(3, 7);
            this.m_rdb_QD_WT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_QD_WT.Name = "m_rdb_QD_WT";
            this.m_rdb_QD_WT.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_QD_WT.TabIndex = 0;
            this.m_rdb_QD_WT.TabStop = true;
            this.m_rdb_QD_WT.Text = "未脱";
            this.m_rdb_QD_WT.UseVisualStyleBackColor = true;
            // 
            // lblQD
            // 
            this.lblQD.AutoSize = true;
            this.lblQD.Location = new System.Drawing.Point(8, 205);
            this.lblQD.Name = "lblQD";
            this.lblQD.Size = new System.Drawing.Size(37, 20);
            this.lblQD.TabIndex = 178;
            this.lblQD.Text = "脐带";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_txt_JZ_YC);
            this.panel20.Controls.Add(this.m_rdb_JZ_YC);
            this.panel20.Controls.Add(this.m_rdb_JZ_WJYC);
            this.panel20.Location = new System.Drawing.Point(448, 159);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(513, 39);
            this.panel20.TabIndex = 9;
            // 
            // m_txt_JZ_YC
            // 
            this.m_txt_JZ_YC.AccessibleDescription = "";
            this.m_txt_JZ_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_JZ_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_JZ_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_JZ_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_JZ_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_JZ_YC.Enabled = false;
            this.m_txt_JZ_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_JZ_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_JZ_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_JZ_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_JZ_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_JZ_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_JZ_YC.Location = new System.Drawing.Point(162, 7);
            this.m_txt_JZ_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_JZ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_JZ_YC.MaxLength = 20;
            this.m_txt_JZ_YC.Name = "m_txt_JZ_YC";
            this.m_txt_JZ_YC.SelectedIndex = -1;
            this.m_txt_JZ_YC.SelectedItem = null;
            this.m_txt_JZ_YC.SelectionStart = 0;
            this.m_txt_JZ_YC.Size = new System.Drawing.Size(347, 26);
            this.m_txt_JZ_YC.TabIndex = 2;
            this.m_txt_JZ_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_JZ_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_JZ_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_JZ_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_JZ_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_JZ_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_JZ_YC
            // 
            this.m_rdb_JZ_YC.AutoSize = true;
            this.m_rdb_JZ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_JZ_YC.Location = new System.Drawing.Point(101, 7);
            this.m_rdb_JZ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_JZ_YC.Name = "m_rdb_JZ_YC";
            this.m_rdb_JZ_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_JZ_YC.TabIndex = 1;
            this.m_rdb_JZ_YC.TabStop = true;
            this.m_rdb_JZ_YC.Text = "异常";
            this.m_rdb_JZ_YC.UseVisualStyleBackColor = true;
            this.m_rdb_JZ_YC.CheckedChanged += new System.EventHandler(this.m_rdb_JZ_YC_CheckedChanged);
            // 
            // m_rdb_JZ_WJYC
            // 
            this.m_rdb_JZ_WJYC.AutoSize = true;
            this.m_rdb_JZ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_JZ_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_JZ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_JZ_WJYC.Name = "m_rdb_JZ_WJYC";
            this.m_rdb_JZ_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_JZ_WJYC.TabIndex = 0;
            this.m_rdb_JZ_WJYC.TabStop = true;
            this.m_rdb_JZ_WJYC.Text = "未见异常";
            this.m_rdb_JZ_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblJZ
            // 
            this.lblJZ.AutoSize = true;
            this.lblJZ.Location = new System.Drawing.Point(398, 168);
            this.lblJZ.Name = "lblJZ";
            this.lblJZ.Size = new System.Drawing.Size(45, 20);
            this.lblJZ.TabIndex = 176;
            this.lblJZ.Text = "脊  柱";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_txt_FB_YC);
            this.panel21.Controls.Add(this.m_rdb_FB_YC);
            this.panel21.Controls.Add(this.m_rdb_FB_WJYC);
            this.panel21.Location = new System.Drawing.Point(49, 159);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(320, 39);
            this.panel21.TabIndex = 8;
            // 
            // m_txt_FB_YC
            // 
            this.m_txt_FB_YC.AccessibleDescription = "";
            this.m_txt_FB_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_FB_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_FB_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_FB_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_FB_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_FB_YC.Enabled = false;
            this.m_txt_FB_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_FB_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_FB_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_FB_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_FB_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_FB_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_FB_YC.Location = new System.Drawing.Point(155, 8);
            this.m_txt_FB_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_FB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_FB_YC.MaxLength = 20;
            this.m_txt_FB_YC.Name = "m_txt_FB_YC";
            this.m_txt_FB_YC.SelectedIndex = -1;
            this.m_txt_FB_YC.SelectedItem = null;
            this.m_txt_FB_YC.SelectionStart = 0;
            this.m_txt_FB_YC.Size = new System.Drawing.Size(162, 26);
            this.m_txt_FB_YC.TabIndex = 2;
            this.m_txt_FB_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_FB_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_FB_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_FB_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_FB_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_FB_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_FB_YC
            // 
            this.m_rdb_FB_YC.AutoSize = true;
            this.m_rdb_FB_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_FB_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdb_FB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_FB_YC.Name = "m_rdb_FB_YC";
            this.m_rdb_FB_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_FB_YC.TabIndex = 1;
            this.m_rdb_FB_YC.TabStop = true;
            this.m_rdb_FB_YC.Text = "异常";
            this.m_rdb_FB_YC.UseVisualStyleBackColor = true;
            this.m_rdb_FB_YC.CheckedChanged += new System.EventHandler(this.m_rdb_FB_YC_CheckedChanged);
            // 
            // m_rdb_FB_WJYC
            // 
            this.m_rdb_FB_WJYC.AutoSize = true;
            this.m_rdb_FB_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_FB_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdb_FB_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_FB_WJYC.Name = "m_rdb_FB_WJYC";
            this.m_rdb_FB_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_FB_WJYC.TabIndex = 0;
            this.m_rdb_FB_WJYC.TabStop = true;
            this.m_rdb_FB_WJYC.Text = "未见异常";
            this.m_rdb_FB_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblFB
            // 
            this.lblFB.AutoSize = true;
            this.lblFB.Location = new System.Drawing.Point(8, 169);
            this.lblFB.Name = "lblFB";
            this.lblFB.Size = new System.Drawing.Size(37, 20);
            this.lblFB.TabIndex = 174;
            this.lblFB.Text = "腹部";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_txt_WSZQ_YC);
            this.panel18.Controls.Add(this.m_rdb_WSZQ_YC);
            this.panel18.Controls.Add(this.m_rdb_WSZQ_WJYC);
            this.panel18.Location = new System.Drawing.Point(448, 120);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(513, 39);
            this.panel18.TabIndex = 7;
            // 
            // m_txt_WSZQ_YC
            // 
            this.m_txt_WSZQ_YC.AccessibleDescription = "";
            this.m_txt_WSZQ_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_WSZQ_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_WSZQ_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_WSZQ_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_WSZQ_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_WSZQ_YC.Enabled = false;
            this.m_txt_WSZQ_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_WSZQ_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_WSZQ_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_WSZQ_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_WSZQ_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_WSZQ_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_WSZQ_YC.Location = new System.Drawing.Point(162, 6);
            this.m_txt_WSZQ_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_WSZQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_WSZQ_YC.MaxLength = 20;
            this.m_txt_WSZQ_YC.Name = "m_txt_WSZQ_YC";
            this.m_txt_WSZQ_YC.SelectedIndex = -1;
            this.m_txt_WSZQ_YC.SelectedItem = null;
            this.m_txt_WSZQ_YC.SelectionStart = 0;
            this.m_txt_WSZQ_YC.Size = new System.Drawing.Size(347, 26);
            this.m_txt_WSZQ_YC.TabIndex = 2;
            this.m_txt_WSZQ_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_WSZQ_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_WSZQ_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_WSZQ_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_WSZQ_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_WSZQ_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_WSZQ_YC
            // 
            this.m_rdb_WSZQ_YC.AutoSize = true;
            this.m_rdb_WSZQ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_WSZQ_YC.Location = new System.Drawing.Point(101, 7);
            this.m_rdb_WSZQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_WSZQ_YC.Name = "m_rdb_WSZQ_YC";
            this.m_rdb_WSZQ_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_WSZQ_YC.TabIndex = 1;
            this.m_rdb_WSZQ_YC.TabStop = true;
            this.m_rdb_WSZQ_YC.Text = "异常";
            this.m_rdb_WSZQ_YC.UseVisualStyleBackColor = true;
            this.m_rdb_WSZQ_YC.CheckedChanged += new System.EventHandler(this.m_rdb_WSZQ_YC_CheckedChanged);
            // 
            // m_rdb_WSZQ_WJYC
            // 
            this.m_rdb_WSZQ_WJYC.AutoSize = true;
            this.m_rdb_WSZQ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_WSZQ_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_WSZQ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_WSZQ_WJYC.Name = "m_rdb_WSZQ_WJYC";
            this.m_rdb_WSZQ_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_WSZQ_WJYC.TabIndex = 0;
            this.m_rdb_WSZQ_WJYC.TabStop = true;
            this.m_rdb_WSZQ_WJYC.Text = "未见异常";
            this.m_rdb_WSZQ_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblWSZQ
            // 
            this.lblWSZQ.AutoSize = true;
            this.lblWSZQ.Location = new System.Drawing.Point(378, 129);
            this.lblWSZQ.Name = "lblWSZQ";
            this.lblWSZQ.Size = new System.Drawing.Size(65, 20);
            this.lblWSZQ.TabIndex = 172;
            this.lblWSZQ.Text = "外生殖器";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.m_txt_XF_YC);
            this.panel19.Controls.Add(this.m_rdb_XF_YC);
            this.panel19.Controls.Add(this.m_rdb_XF_WJYC);
            this.panel19.Location = new System.Drawing.Point(49, 120);
            this.panel19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(320, 39);
            this.panel19.TabIndex = 6;
            // 
            // m_txt_XF_YC
            // 
            this.m_txt_XF_YC.AccessibleDescription = "";
            this.m_txt_XF_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_XF_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_XF_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_XF_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_XF_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_XF_YC.Enabled = false;
            this.m_txt_XF_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_XF_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_XF_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_XF_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_XF_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_XF_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_XF_YC.Location = new System.Drawing.Point(155, 7);
            this.m_txt_XF_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_XF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_XF_YC.MaxLength = 20;
            this.m_txt_XF_YC.Name = "m_txt_XF_YC";
            this.m_txt_XF_YC.SelectedIndex = -1;
            this.m_txt_XF_YC.SelectedItem = null;
            this.m_txt_XF_YC.SelectionStart = 0;
            this.m_txt_XF_YC.Size = new System.Drawing.Size(162, 26);
            this.m_txt_XF_YC.TabIndex = 2;
            this.m_txt_XF_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_XF_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_XF_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_XF_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_XF_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_XF_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_XF_YC
            // 
            this.m_rdb_XF_YC.AutoSize = true;
            this.m_rdb_XF_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_XF_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdb_XF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_XF_YC.Name = "m_rdb_XF_YC";
            this.m_rdb_XF_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_XF_YC.TabIndex = 1;
            this.m_rdb_XF_YC.TabStop = true;
            this.m_rdb_XF_YC.Text = "异常";
            this.m_rdb_XF_YC.UseVisualStyleBackColor = true;
            this.m_rdb_XF_YC.CheckedChanged += new System.EventHandler(this.m_rdb_XF_YC_CheckedChanged);
            // 
            // m_rdb_XF_WJYC
            // 
            this.m_rdb_XF_WJYC.AutoSize = true;
            this.m_rdb_XF_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_XF_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdb_XF_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_XF_WJYC.Name = "m_rdb_XF_WJYC";
            this.m_rdb_XF_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_XF_WJYC.TabIndex = 0;
            this.m_rdb_XF_WJYC.TabStop = true;
            this.m_rdb_XF_WJYC.Text = "未见异常";
            this.m_rdb_XF_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblXF
            // 
            this.lblXF.AutoSize = true;
            this.lblXF.Location = new System.Drawing.Point(8, 129);
            this.lblXF.Name = "lblXF";
            this.lblXF.Size = new System.Drawing.Size(37, 20);
            this.lblXF.TabIndex = 170;
            this.lblXF.Text = "心肺";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.m_txt_GM_YC);
            this.panel16.Controls.Add(this.m_rdb_GM_YC);
            this.panel16.Controls.Add(this.m_rdb_GM_WJYC);
            this.panel16.Location = new System.Drawing.Point(448, 81);
            this.panel16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(513, 39);
            this.panel16.TabIndex = 5;
            // 
            // m_txt_GM_YC
            // 
            this.m_txt_GM_YC.AccessibleDescription = "";
            this.m_txt_GM_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_GM_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_GM_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_GM_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_GM_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_GM_YC.Enabled = false;
            this.m_txt_GM_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_GM_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_GM_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_GM_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_GM_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_GM_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_GM_YC.Location = new System.Drawing.Point(162, 6);
            this.m_txt_GM_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_GM_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_GM_YC.MaxLength = 20;
            this.m_txt_GM_YC.Name = "m_txt_GM_YC";
            this.m_txt_GM_YC.SelectedIndex = -1;
            this.m_txt_GM_YC.SelectedItem = null;
            this.m_txt_GM_YC.SelectionStart = 0;
            this.m_txt_GM_YC.Size = new System.Drawing.Size(347, 26);
            this.m_txt_GM_YC.TabIndex = 2;
            this.m_txt_GM_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_GM_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_GM_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_GM_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_GM_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_GM_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_GM_YC
            // 
            this.m_rdb_GM_YC.AutoSize = true;
            this.m_rdb_GM_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_GM_YC.Location = new System.Drawing.Point(101, 7);
            this.m_rdb_GM_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_GM_YC.Name = "m_rdb_GM_YC";
            this.m_rdb_GM_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_GM_YC.TabIndex = 1;
            this.m_rdb_GM_YC.TabStop = true;
            this.m_rdb_GM_YC.Text = "异常";
            this.m_rdb_GM_YC.UseVisualStyleBackColor = true;
            this.m_rdb_GM_YC.CheckedChanged += new System.EventHandler(this.m_rdb_GM_YC_CheckedChanged);
            // 
            // m_rdb_GM_WJYC
            // 
            this.m_rdb_GM_WJYC.AutoSize = true;
            this.m_rdb_GM_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_GM_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_GM_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_GM_WJYC.Name = "m_rdb_GM_WJYC";
            this.m_rdb_GM_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_GM_WJYC.TabIndex = 0;
            this.m_rdb_GM_WJYC.TabStop = true;
            this.m_rdb_GM_WJYC.Text = "未见异常";
            this.m_rdb_GM_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblGM
            // 
            this.lblGM.AutoSize = true;
            this.lblGM.Location = new System.Drawing.Point(398, 90);
            this.lblGM.Name = "lblGM";
            this.lblGM.Size = new System.Drawing.Size(45, 20);
            this.lblGM.TabIndex = 168;
            this.lblGM.Text = "肛  门";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.m_txt_KQ_YC);
            this.panel17.Controls.Add(this.m_rdb_KQ_YC);
            this.panel17.Controls.Add(this.m_rdb_KQ_WJYC);
            this.panel17.Location = new System.Drawing.Point(49, 81);
            this.panel17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(320, 39);
            this.panel17.TabIndex = 4;
            // 
            // m_txt_KQ_YC
            // 
            this.m_txt_KQ_YC.AccessibleDescription = "";
            this.m_txt_KQ_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_KQ_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_KQ_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_KQ_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_KQ_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_KQ_YC.Enabled = false;
            this.m_txt_KQ_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_KQ_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_KQ_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_KQ_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_KQ_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_KQ_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_KQ_YC.Location = new System.Drawing.Point(155, 7);
            this.m_txt_KQ_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_KQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_KQ_YC.MaxLength = 20;
            this.m_txt_KQ_YC.Name = "m_txt_KQ_YC";
            this.m_txt_KQ_YC.SelectedIndex = -1;
            this.m_txt_KQ_YC.SelectedItem = null;
            this.m_txt_KQ_YC.SelectionStart = 0;
            this.m_txt_KQ_YC.Size = new System.Drawing.Size(162, 26);
            this.m_txt_KQ_YC.TabIndex = 2;
            this.m_txt_KQ_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_KQ_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_KQ_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_KQ_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_KQ_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_KQ_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_KQ_YC
            // 
            this.m_rdb_KQ_YC.AutoSize = true;
            this.m_rdb_KQ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_KQ_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdb_KQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_KQ_YC.Name = "m_rdb_KQ_YC";
            this.m_rdb_KQ_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_KQ_YC.TabIndex = 1;
            this.m_rdb_KQ_YC.TabStop = true;
            this.m_rdb_KQ_YC.Text = "异常";
            this.m_rdb_KQ_YC.UseVisualStyleBackColor = true;
            this.m_rdb_KQ_YC.CheckedChanged += new System.EventHandler(this.m_rdb_KQ_YC_CheckedChanged);
            // 
            // m_rdb_KQ_WJYC
            // 
            this.m_rdb_KQ_WJYC.AutoSize = true;
            this.m_rdb_KQ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_KQ_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdb_KQ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_KQ_WJYC.Name = "m_rdb_KQ_WJYC";
            this.m_rdb_KQ_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_KQ_WJYC.TabIndex = 0;
            this.m_rdb_KQ_WJYC.TabStop = true;
            this.m_rdb_KQ_WJYC.Text = "未见异常";
            this.m_rdb_KQ_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblKQ
            // 
            this.lblKQ.AutoSize = true;
            this.lblKQ.Location = new System.Drawing.Point(8, 90);
            this.lblKQ.Name = "lblKQ";
            this.lblKQ.Size = new System.Drawing.Size(37, 20);
            this.lblKQ.TabIndex = 166;
            this.lblKQ.Text = "口腔";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.m_txt_PF_QT);
            this.panel14.Controls.Add(this.m_rdb_PF_HR);
            this.panel14.Controls.Add(this.m_rdb_PF_QT);
            this.panel14.Controls.Add(this.m_rdb_PF_ML);
            this.panel14.Controls.Add(this.m_rdb_PF_SZ);
            this.panel14.Controls.Add(this.m_rdb_PF_WJYC);
            this.panel14.Location = new System.Drawing.Point(448, 43);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(513, 39);
            this.panel14.TabIndex = 3;
            // 
            // m_txt_PF_QT
            // 
            this.m_txt_PF_QT.AccessibleDescription = "";
            this.m_txt_PF_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_PF_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_PF_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_PF_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_PF_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_PF_QT.Enabled = false;
            this.m_txt_PF_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_PF_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_PF_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txt_PF_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_PF_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_PF_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_PF_QT.Location = new System.Drawing.Point(404, 6);
            this.m_txt_PF_QT.m_BlnEnableItemEventMenu = true;
            this.m_txt_PF_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_PF_QT.MaxLength = 20;
            this.m_txt_PF_QT.Name = "m_txt_PF_QT";
            this.m_txt_PF_QT.SelectedIndex = -1;
            this.m_txt_PF_QT.SelectedItem = null;
            this.m_txt_PF_QT.SelectionStart = 0;
            this.m_txt_PF_QT.Size = new System.Drawing.Size(105, 26);
            this.m_txt_PF_QT.TabIndex = 5;
            this.m_txt_PF_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txt_PF_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_PF_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_PF_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_PF_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_PF_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_PF_HR
            // 
            this.m_rdb_PF_HR.AutoSize = true;
            this.m_rdb_PF_HR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_PF_HR.Location = new System.Drawing.Point(229, 7);
            this.m_rdb_PF_HR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_PF_HR.Name = "m_rdb_PF_HR";
            this.m_rdb_PF_HR.Size = new System.Drawing.Size(94, 16);
            this.m_rdb_PF_HR.TabIndex = 3;
            this.m_rdb_PF_HR.TabStop = true;
            this.m_rdb_PF_HR.Text = "黄染(轻中重)";
            this.m_rdb_PF_HR.UseVisualStyleBackColor = true;
            // 
            // m_rdb_PF_QT
            // 
            this.m_rdb_PF_QT.AutoSize = true;
            this.m_rdb_PF_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_PF_QT.Location = new System.Drawing.Point(346, 7);
            this.m_rdb_PF_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_PF_QT.Name = "m_rdb_PF_QT";
            this.m_rdb_PF_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_PF_QT.TabIndex = 4;
            this.m_rdb_PF_QT.TabStop = true;
            this.m_rdb_PF_QT.Text = "其他";
            this.m_rdb_PF_QT.UseVisualStyleBackColor = true;
            this.m_rdb_PF_QT.CheckedChanged += new System.EventHandler(this.m_rdb_PF_QT_CheckedChanged);
            // 
            // m_rdb_PF_ML
            // 
            this.m_rdb_PF_ML.AutoSize = true;
            this.m_rdb_PF_ML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_PF_ML.Location = new System.Drawing.Point(165, 7);
            this.m_rdb_PF_ML.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_PF_ML.Name = "m_rdb_PF_ML";
            this.m_rdb_PF_ML.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_PF_ML.TabIndex = 2;
            this.m_rdb_PF_ML.TabStop = true;
            this.m_rdb_PF_ML.Text = "糜烂";
            this.m_rdb_PF_ML.UseVisualStyleBackColor = true;
            // 
            // m_rdb_PF_SZ
            // 
            this.m_rdb_PF_SZ.AutoSize = true;
            this.m_rdb_PF_SZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_PF_SZ.Location = new System.Drawing.Point(101, 7);
            this.m_rdb_PF_SZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_PF_SZ.Name = "m_rdb_PF_SZ";
            this.m_rdb_PF_SZ.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_PF_SZ.TabIndex = 1;
            this.m_rdb_PF_SZ.TabStop = true;
            this.m_rdb_PF_SZ.Text = "湿疹";
            this.m_rdb_PF_SZ.UseVisualStyleBackColor = true;
            // 
            // m_rdb_PF_WJYC
            // 
            this.m_rdb_PF_WJYC.AutoSize = true;
            this.m_rdb_PF_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_PF_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_PF_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_PF_WJYC.Name = "m_rdb_PF_WJYC";
            this.m_rdb_PF_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_PF_WJYC.TabIndex = 0;
            this.m_rdb_PF_WJYC.TabStop = true;
            this.m_rdb_PF_WJYC.Text = "未见异常";
            this.m_rdb_PF_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblPF
            // 
            this.lblPF.AutoSize = true;
            this.lblPF.Location = new System.Drawing.Point(399, 52);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(45, 20);
            this.lblPF.TabIndex = 164;
            this.lblPF.Text = "皮  肤";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_txt_B_YC);
            this.panel15.Controls.Add(this.m_rdb_B_YC);
            this.panel15.Controls.Add(this.m_rdb_B_WJYC);
            this.panel15.Location = new System.Drawing.Point(49, 43);
            this.panel15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(320, 39);
            this.panel15.TabIndex = 2;
            // 
            // m_txt_B_YC
            // 
            this.m_txt_B_YC.AccessibleDescription = "";
            this.m_txt_B_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_B_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_B_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_B_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_B_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_B_YC.Enabled = false;
            this.m_txt_B_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_B_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_B_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_B_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_B_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_B_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_B_YC.Location = new System.Drawing.Point(155, 7);
            this.m_txt_B_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_B_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_B_YC.MaxLength = 20;
            this.m_txt_B_YC.Name = "m_txt_B_YC";
            this.m_txt_B_YC.SelectedIndex = -1;
            this.m_txt_B_YC.SelectedItem = null;
            this.m_txt_B_YC.SelectionStart = 0;
            this.m_txt_B_YC.Size = new System.Drawing.Size(162, 26);
            this.m_txt_B_YC.TabIndex = 2;
            this.m_txt_B_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_B_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_B_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_B_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_B_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_B_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_B_YC
            // 
            this.m_rdb_B_YC.AutoSize = true;
            this.m_rdb_B_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_B_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdb_B_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_B_YC.Name = "m_rdb_B_YC";
            this.m_rdb_B_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_B_YC.TabIndex = 1;
            this.m_rdb_B_YC.TabStop = true;
            this.m_rdb_B_YC.Text = "异常";
            this.m_rdb_B_YC.UseVisualStyleBackColor = true;
            this.m_rdb_B_YC.CheckedChanged += new System.EventHandler(this.m_rdb_B_YC_CheckedChanged);
            // 
            // m_rdb_B_WJYC
            // 
            this.m_rdb_B_WJYC.AutoSize = true;
            this.m_rdb_B_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_B_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdb_B_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_B_WJYC.Name = "m_rdb_B_WJYC";
            this.m_rdb_B_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_B_WJYC.TabIndex = 0;
            this.m_rdb_B_WJYC.TabStop = true;
            this.m_rdb_B_WJYC.Text = "未见异常";
            this.m_rdb_B_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Location = new System.Drawing.Point(22, 52);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(23, 20);
            this.lblB.TabIndex = 162;
            this.lblB.Text = "鼻";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_txt_JBBK_YC);
            this.panel12.Controls.Add(this.m_rdb_JBBK_YC);
            this.panel12.Controls.Add(this.m_rdb_JBBK_WJYC);
            this.panel12.Location = new System.Drawing.Point(448, 4);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(513, 39);
            this.panel12.TabIndex = 1;
            // 
            // m_txt_JBBK_YC
            // 
            this.m_txt_JBBK_YC.AccessibleDescription = "";
            this.m_txt_JBBK_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_JBBK_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_JBBK_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_JBBK_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_JBBK_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_JBBK_YC.Enabled = false;
            this.m_txt_JBBK_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_JBBK_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_JBBK_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_JBBK_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_JBBK_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_JBBK_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_JBBK_YC.Location = new System.Drawing.Point(162, 6);
            this.m_txt_JBBK_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_JBBK_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_JBBK_YC.MaxLength = 20;
            this.m_txt_JBBK_YC.Name = "m_txt_JBBK_YC";
            this.m_txt_JBBK_YC.SelectedIndex = -1;
            this.m_txt_JBBK_YC.SelectedItem = null;
            this.m_txt_JBBK_YC.SelectionStart = 0;
            this.m_txt_JBBK_YC.Size = new System.Drawing.Size(347, 26);
            this.m_txt_JBBK_YC.TabIndex = 2;
            this.m_txt_JBBK_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_JBBK_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_JBBK_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_JBBK_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_JBBK_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_JBBK_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_JBBK_YC
            // 
            this.m_rdb_JBBK_YC.AutoSize = true;
            this.m_rdb_JBBK_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_JBBK_YC.Location = new System.Drawing.Point(101, 7);
            this.m_rdb_JBBK_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_JBBK_YC.Name = "m_rdb_JBBK_YC";
            this.m_rdb_JBBK_YC.Size = new System.Drawing.Size(34, 16);
            this.m_rdb_JBBK_YC.TabIndex = 1;
            this.m_rdb_JBBK_YC.TabStop = true;
            this.m_rdb_JBBK_YC.Text = "有";
            this.m_rdb_JBBK_YC.UseVisualStyleBackColor = true;
            this.m_rdb_JBBK_YC.CheckedChanged += new System.EventHandler(this.m_rdb_JBBK_YC_CheckedChanged);
            // 
            // m_rdb_JBBK_WJYC
            // 
            this.m_rdb_JBBK_WJYC.AutoSize = true;
            this.m_rdb_JBBK_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_JBBK_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdb_JBBK_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_JBBK_WJYC.Name = "m_rdb_JBBK_WJYC";
            this.m_rdb_JBBK_WJYC.Size = new System.Drawing.Size(34, 16);
            this.m_rdb_JBBK_WJYC.TabIndex = 0;
            this.m_rdb_JBBK_WJYC.TabStop = true;
            this.m_rdb_JBBK_WJYC.Text = "无";
            this.m_rdb_JBBK_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblJBBK
            // 
            this.lblJBBK.AutoSize = true;
            this.lblJBBK.Location = new System.Drawing.Point(379, 12);
            this.lblJBBK.Name = "lblJBBK";
            this.lblJBBK.Size = new System.Drawing.Size(65, 20);
            this.lblJBBK.TabIndex = 160;
            this.lblJBBK.Text = "颈部包块";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.m_txt_E_YC);
            this.panel13.Controls.Add(this.m_rdb_E_YC);
            this.panel13.Controls.Add(this.m_rdb_E_WJYC);
            this.panel13.Location = new System.Drawing.Point(49, 4);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(320, 39);
            this.panel13.TabIndex = 0;
            // 
            // m_txt_E_YC
            // 
            this.m_txt_E_YC.AccessibleDescription = "";
            this.m_txt_E_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txt_E_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txt_E_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txt_E_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txt_E_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txt_E_YC.Enabled = false;
            this.m_txt_E_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_E_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txt_E_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txt_E_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txt_E_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txt_E_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txt_E_YC.Location = new System.Drawing.Point(155, 7);
            this.m_txt_E_YC.m_BlnEnableItemEventMenu = true;
            this.m_txt_E_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txt_E_YC.MaxLength = 20;
            this.m_txt_E_YC.Name = "m_txt_E_YC";
            this.m_txt_E_YC.SelectedIndex = -1;
            this.m_txt_E_YC.SelectedItem = null;
            this.m_txt_E_YC.SelectionStart = 0;
            this.m_txt_E_YC.Size = new System.Drawing.Size(162, 26);
            this.m_txt_E_YC.TabIndex = 2;
            this.m_txt_E_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txt_E_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txt_E_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txt_E_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txt_E_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txt_E_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdb_E_YC
            // 
            this.m_rdb_E_YC.AutoSize = true;
            this.m_rdb_E_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_E_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdb_E_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_E_YC.Name = "m_rdb_E_YC";
            this.m_rdb_E_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdb_E_YC.TabIndex = 1;
            this.m_rdb_E_YC.TabStop = true;
            this.m_rdb_E_YC.Text = "异常";
            this.m_rdb_E_YC.UseVisualStyleBackColor = true;
            this.m_rdb_E_YC.CheckedChanged += new System.EventHandler(this.m_rdb_E_YC_CheckedChanged);
            // 
            // m_rdb_E_WJYC
            // 
            this.m_rdb_E_WJYC.AutoSize = true;
            this.m_rdb_E_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdb_E_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdb_E_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdb_E_WJYC.Name = "m_rdb_E_WJYC";
            this.m_rdb_E_WJYC.Size = new System.Drawing.Size(70, 16);
            this.m_rdb_E_WJYC.TabIndex = 0;
            this.m_rdb_E_WJYC.TabStop = true;
            this.m_rdb_E_WJYC.Text = "未见异常";
            this.m_rdb_E_WJYC.UseVisualStyleBackColor = true;
            // 
            // lblE
            // 
            this.lblE.AutoSize = true;
            this.lblE.Location = new System.Drawing.Point(22, 13);
            this.lblE.Name = "lblE";
            this.lblE.Size = new System.Drawing.Size(23, 20);
            this.lblE.TabIndex = 158;
            this.lblE.Text = "耳";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.m_txtNextPlace);
            this.panel25.Controls.Add(this.m_txtQTQK);
            this.panel25.Controls.Add(this.m_txtJSQM);
            this.panel25.Controls.Add(this.m_txtListEntryPersonXSE);
            this.panel25.Controls.Add(this.label17);
            this.panel25.Controls.Add(this.label82);
            this.panel25.Controls.Add(this.m_lbEntryPersonXSE);
            this.panel25.Controls.Add(this.panel20);
            this.panel25.Controls.Add(this.m_txtDoctorSign);
            this.panel25.Controls.Add(this.lblJZ);
            this.panel25.Controls.Add(this.lblQD);
            this.panel25.Controls.Add(this.panel21);
            this.panel25.Controls.Add(this.m_dtpNextTime);
            this.panel25.Controls.Add(this.lblFB);
            this.panel25.Controls.Add(this.panel22);
            this.panel25.Controls.Add(this.panel18);
            this.panel25.Controls.Add(this.label28);
            this.panel25.Controls.Add(this.lblWSZQ);
            this.panel25.Controls.Add(this.panel23);
            this.panel25.Controls.Add(this.panel19);
            this.panel25.Controls.Add(this.label27);
            this.panel25.Controls.Add(this.lblXF);
            this.panel25.Controls.Add(this.lblZZ);
            this.panel25.Controls.Add(this.panel16);
            this.panel25.Controls.Add(this.lblGM);
            this.panel25.Controls.Add(this.panel24);
            this.panel25.Controls.Add(this.panel17);
            this.panel25.Controls.Add(this.label26);
            this.panel25.Controls.Add(this.lblKQ);
            this.panel25.Controls.Add(this.lblZD);
            this.panel25.Controls.Add(this.panel14);
            this.panel25.Controls.Add(this.m_dtpRecordDate);
            this.panel25.Controls.Add(this.lblPF);
            this.panel25.Controls.Add(this.label25);
            this.panel25.Controls.Add(this.panel15);
            this.panel25.Controls.Add(this.lblB);
            this.panel25.Controls.Add(this.panel12);
            this.panel25.Controls.Add(this.lblJBBK);
            this.panel25.Controls.Add(this.panel13);
            this.panel25.Controls.Add(this.lblE);
            this.panel25.Location = new System.Drawing.Point(3, 4);
            this.panel25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(970, 431);
            this.panel25.TabIndex = 3;
            // 
            // m_txtNextPlace
            // 
            this.m_txtNextPlace.AccessibleDescription = "";
            this.m_txtNextPlace.BorderColor = System.Drawing.Color.Silver;
            this.m_txtNextPlace.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtNextPlace.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtNextPlace.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtNextPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtNextPlace.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtNextPlace.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtNextPlace.ListBackColor = System.Drawing.Color.White;
            this.m_txtNextPlace.ListForeColor = System.Drawing.Color.Black;
            this.m_txtNextPlace.ListSelectedBackColor = System.Drawing.Color.Blue;
        }

        #endregion
    }
}
