namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantWomanManageGB
    {
        private void InitializeComponentPart4()
        {
            this.m_cboNCG_NDB.SelectionStart = 0;
            this.m_cboNCG_NDB.Size = new System.Drawing.Size(90, 26);
            this.m_cboNCG_NDB.TabIndex = 4;
            this.m_cboNCG_NDB.TextBackColor = System.Drawing.Color.White;
            this.m_cboNCG_NDB.TextForeColor = System.Drawing.Color.Black;
            this.m_cboNCG_NDB.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboNCG_NDB.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboNCG_NDB.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboNCG_NDB.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(687, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(93, 20);
            this.label46.TabIndex = 40;
            this.label46.Text = "血小板计数值";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(886, 14);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(22, 20);
            this.label45.TabIndex = 41;
            this.label45.Text = "/L";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(413, 12);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(93, 20);
            this.label44.TabIndex = 40;
            this.label44.Text = "白细胞计数值";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(601, 13);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(22, 20);
            this.label43.TabIndex = 41;
            this.label43.Text = "/L";
            // 
            // m_cboXCG_XXBJSZ
            // 
            this.m_cboXCG_XXBJSZ.AccessibleDescription = "";
            this.m_cboXCG_XXBJSZ.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXCG_XXBJSZ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XXBJSZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXCG_XXBJSZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XXBJSZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXCG_XXBJSZ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_XXBJSZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_XXBJSZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XXBJSZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XXBJSZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXCG_XXBJSZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXCG_XXBJSZ.Location = new System.Drawing.Point(784, 10);
            this.m_cboXCG_XXBJSZ.m_BlnEnableItemEventMenu = true;
            this.m_cboXCG_XXBJSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboXCG_XXBJSZ.MaxLength = 200;
            this.m_cboXCG_XXBJSZ.Name = "m_cboXCG_XXBJSZ";
            this.m_cboXCG_XXBJSZ.SelectedIndex = -1;
            this.m_cboXCG_XXBJSZ.SelectedItem = null;
            this.m_cboXCG_XXBJSZ.SelectionStart = 0;
            this.m_cboXCG_XXBJSZ.Size = new System.Drawing.Size(99, 26);
            this.m_cboXCG_XXBJSZ.TabIndex = 2;
            this.m_cboXCG_XXBJSZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XXBJSZ.TextForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XXBJSZ.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboXCG_XXBJSZ.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboXCG_XXBJSZ.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboXCG_XXBJSZ.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(150, 50);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(49, 20);
            this.label47.TabIndex = 40;
            this.label47.Text = "其   他";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(150, 12);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(79, 20);
            this.label166.TabIndex = 40;
            this.label166.Text = "血红蛋白值";
            // 
            // m_cboXCG_BXBJSZ
            // 
            this.m_cboXCG_BXBJSZ.AccessibleDescription = "";
            this.m_cboXCG_BXBJSZ.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXCG_BXBJSZ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXCG_BXBJSZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXCG_BXBJSZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_BXBJSZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXCG_BXBJSZ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_BXBJSZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_BXBJSZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboXCG_BXBJSZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_BXBJSZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXCG_BXBJSZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXCG_BXBJSZ.Location = new System.Drawing.Point(508, 10);
            this.m_cboXCG_BXBJSZ.m_BlnEnableItemEventMenu = true;
            this.m_cboXCG_BXBJSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboXCG_BXBJSZ.MaxLength = 200;
            this.m_cboXCG_BXBJSZ.Name = "m_cboXCG_BXBJSZ";
            this.m_cboXCG_BXBJSZ.SelectedIndex = -1;
            this.m_cboXCG_BXBJSZ.SelectedItem = null;
            this.m_cboXCG_BXBJSZ.SelectionStart = 0;
            this.m_cboXCG_BXBJSZ.Size = new System.Drawing.Size(90, 26);
            this.m_cboXCG_BXBJSZ.TabIndex = 1;
            this.m_cboXCG_BXBJSZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboXCG_BXBJSZ.TextForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_BXBJSZ.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboXCG_BXBJSZ.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboXCG_BXBJSZ.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboXCG_BXBJSZ.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboXCG_QT
            // 
            this.m_cboXCG_QT.AccessibleDescription = "";
            this.m_cboXCG_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXCG_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXCG_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXCG_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXCG_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboXCG_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXCG_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXCG_QT.Location = new System.Drawing.Point(204, 46);
            this.m_cboXCG_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboXCG_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboXCG_QT.MaxLength = 2000;
            this.m_cboXCG_QT.Name = "m_cboXCG_QT";
            this.m_cboXCG_QT.SelectedIndex = -1;
            this.m_cboXCG_QT.SelectedItem = null;
            this.m_cboXCG_QT.SelectionStart = 0;
            this.m_cboXCG_QT.Size = new System.Drawing.Size(679, 26);
            this.m_cboXCG_QT.TabIndex = 3;
            this.m_cboXCG_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboXCG_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboXCG_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboXCG_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboXCG_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(335, 13);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(31, 20);
            this.label165.TabIndex = 41;
            this.label165.Text = "g/L";
            // 
            // m_cboXCG_XHDBZ
            // 
            this.m_cboXCG_XHDBZ.AccessibleDescription = "";
            this.m_cboXCG_XHDBZ.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXCG_XHDBZ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XHDBZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXCG_XHDBZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XHDBZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXCG_XHDBZ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_XHDBZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXCG_XHDBZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XHDBZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XHDBZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXCG_XHDBZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXCG_XHDBZ.Location = new System.Drawing.Point(232, 10);
            this.m_cboXCG_XHDBZ.m_BlnEnableItemEventMenu = true;
            this.m_cboXCG_XHDBZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboXCG_XHDBZ.MaxLength = 200;
            this.m_cboXCG_XHDBZ.Name = "m_cboXCG_XHDBZ";
            this.m_cboXCG_XHDBZ.SelectedIndex = -1;
            this.m_cboXCG_XHDBZ.SelectedItem = null;
            this.m_cboXCG_XHDBZ.SelectionStart = 0;
            this.m_cboXCG_XHDBZ.Size = new System.Drawing.Size(99, 26);
            this.m_cboXCG_XHDBZ.TabIndex = 0;
            this.m_cboXCG_XHDBZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboXCG_XHDBZ.TextForeColor = System.Drawing.Color.Black;
            this.m_cboXCG_XHDBZ.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboXCG_XHDBZ.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboXCG_XHDBZ.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboXCG_XHDBZ.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_rdbHIV_1);
            this.panel10.Controls.Add(this.m_rdbHIV_2);
            this.panel10.Location = new System.Drawing.Point(538, 331);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(157, 32);
            this.panel10.TabIndex = 26;
            this.panel10.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbHIV_1
            // 
            this.m_rdbHIV_1.AutoSize = true;
            this.m_rdbHIV_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIV_1.Location = new System.Drawing.Point(7, 3);
            this.m_rdbHIV_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIV_1.Name = "m_rdbHIV_1";
            this.m_rdbHIV_1.Size = new System.Drawing.Size(54, 24);
            this.m_rdbHIV_1.TabIndex = 0;
            this.m_rdbHIV_1.TabStop = true;
            this.m_rdbHIV_1.Text = "阴性";
            this.m_rdbHIV_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbHIV_2
            // 
            this.m_rdbHIV_2.AutoSize = true;
            this.m_rdbHIV_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHIV_2.Location = new System.Drawing.Point(85, 3);
            this.m_rdbHIV_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbHIV_2.Name = "m_rdbHIV_2";
            this.m_rdbHIV_2.Size = new System.Drawing.Size(54, 24);
            this.m_rdbHIV_2.TabIndex = 1;
            this.m_rdbHIV_2.TabStop = true;
            this.m_rdbHIV_2.Text = "阳性";
            this.m_rdbHIV_2.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_rdbMDXQXSY_1);
            this.panel9.Controls.Add(this.m_rdbMDXQXSY_2);
            this.panel9.Location = new System.Drawing.Point(212, 332);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(157, 32);
            this.panel9.TabIndex = 24;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbMDXQXSY_1
            // 
            this.m_rdbMDXQXSY_1.AutoSize = true;
            this.m_rdbMDXQXSY_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDXQXSY_1.Location = new System.Drawing.Point(7, 3);
            this.m_rdbMDXQXSY_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDXQXSY_1.Name = "m_rdbMDXQXSY_1";
            this.m_rdbMDXQXSY_1.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMDXQXSY_1.TabIndex = 0;
            this.m_rdbMDXQXSY_1.TabStop = true;
            this.m_rdbMDXQXSY_1.Text = "阴性";
            this.m_rdbMDXQXSY_1.UseVisualStyleBackColor = true;
            // 
            // m_rdbMDXQXSY_2
            // 
            this.m_rdbMDXQXSY_2.AutoSize = true;
            this.m_rdbMDXQXSY_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMDXQXSY_2.Location = new System.Drawing.Point(85, 3);
            this.m_rdbMDXQXSY_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMDXQXSY_2.Name = "m_rdbMDXQXSY_2";
            this.m_rdbMDXQXSY_2.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMDXQXSY_2.TabIndex = 1;
            this.m_rdbMDXQXSY_2.TabStop = true;
            this.m_rdbMDXQXSY_2.Text = "阳性";
            this.m_rdbMDXQXSY_2.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_rdbZZ_W);
            this.panel12.Controls.Add(this.m_rdbZZ_Y);
            this.panel12.Location = new System.Drawing.Point(93, 421);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(123, 32);
            this.panel12.TabIndex = 30;
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbZZ_W
            // 
            this.m_rdbZZ_W.AutoSize = true;
            this.m_rdbZZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_W.Location = new System.Drawing.Point(7, 3);
            this.m_rdbZZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_W.Name = "m_rdbZZ_W";
            this.m_rdbZZ_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_W.TabIndex = 0;
            this.m_rdbZZ_W.TabStop = true;
            this.m_rdbZZ_W.Text = "无";
            this.m_rdbZZ_W.UseVisualStyleBackColor = true;
            // 
            // m_rdbZZ_Y
            // 
            this.m_rdbZZ_Y.AutoSize = true;
            this.m_rdbZZ_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_Y.Location = new System.Drawing.Point(65, 3);
            this.m_rdbZZ_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_Y.Name = "m_rdbZZ_Y";
            this.m_rdbZZ_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_Y.TabIndex = 1;
            this.m_rdbZZ_Y.TabStop = true;
            this.m_rdbZZ_Y.Text = "有";
            this.m_rdbZZ_Y.UseVisualStyleBackColor = true;
            this.m_rdbZZ_Y.CheckedChanged += new System.EventHandler(this.m_rdbZZ_Y_CheckedChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_rdbZTPG_WJYC);
            this.panel11.Controls.Add(this.m_rdbZTPG_YC);
            this.panel11.Location = new System.Drawing.Point(93, 376);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(189, 32);
            this.panel11.TabIndex = 27;
            this.panel11.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbZTPG_WJYC
            // 
            this.m_rdbZTPG_WJYC.AutoSize = true;
            this.m_rdbZTPG_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZTPG_WJYC.Location = new System.Drawing.Point(7, 3);
            this.m_rdbZTPG_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZTPG_WJYC.Name = "m_rdbZTPG_WJYC";
            this.m_rdbZTPG_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbZTPG_WJYC.TabIndex = 0;
            this.m_rdbZTPG_WJYC.TabStop = true;
            this.m_rdbZTPG_WJYC.Text = "未见异常";
            this.m_rdbZTPG_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbZTPG_YC
            // 
            this.m_rdbZTPG_YC.AutoSize = true;
            this.m_rdbZTPG_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZTPG_YC.Location = new System.Drawing.Point(109, 3);
            this.m_rdbZTPG_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZTPG_YC.Name = "m_rdbZTPG_YC";
            this.m_rdbZTPG_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbZTPG_YC.TabIndex = 1;
            this.m_rdbZTPG_YC.TabStop = true;
            this.m_rdbZTPG_YC.Text = "异常";
            this.m_rdbZTPG_YC.UseVisualStyleBackColor = true;
            this.m_rdbZTPG_YC.CheckedChanged += new System.EventHandler(this.m_rdbZTPG_YC_CheckedChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(25, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 20);
            this.label41.TabIndex = 24;
            this.label41.Text = "辅助检查:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label48.Location = new System.Drawing.Point(96, 85);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(54, 20);
            this.label48.TabIndex = 22;
            this.label48.Text = "尿常规:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label42.Location = new System.Drawing.Point(96, 13);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 20);
            this.label42.TabIndex = 22;
            this.label42.Text = "血常规:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label51.Location = new System.Drawing.Point(440, 338);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(92, 20);
            this.label51.TabIndex = 25;
            this.label51.Text = "HIV抗体检测:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label50.Location = new System.Drawing.Point(96, 338);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(110, 20);
            this.label50.TabIndex = 23;
            this.label50.Text = "梅毒血清学试验:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label38.Location = new System.Drawing.Point(24, 426);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(64, 20);
            this.label38.TabIndex = 22;
            this.label38.Text = "转      诊:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label55.Location = new System.Drawing.Point(13, 502);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(102, 20);
            this.label55.TabIndex = 22;
            this.label55.Text = "*下次随访日期:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label52.Location = new System.Drawing.Point(21, 382);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(68, 20);
            this.label52.TabIndex = 22;
            this.label52.Text = "总体评估:";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(608, 194);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(57, 20);
            this.label152.TabIndex = 76;
            this.label152.Text = "μmol/L";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(320, 269);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(61, 20);
            this.label160.TabIndex = 72;
            this.label160.Text = "mmol/L";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(608, 159);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(57, 20);
            this.label151.TabIndex = 75;
            this.label151.Text = "μmol/L";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(319, 231);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(57, 20);
            this.label155.TabIndex = 71;
            this.label155.Text = "μmol/L";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel18);
            this.tabPage2.Controls.Add(this.label75);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_ZZJG);
            this.tabPage2.Controls.Add(this.m_lsvCQSF_SFYS);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_ZZYY);
            this.tabPage2.Controls.Add(this.label72);
            this.tabPage2.Controls.Add(this.m_cboCQFZ_FLYC);
            this.tabPage2.Controls.Add(this.label73);
            this.tabPage2.Controls.Add(this.m_dtpCQFZ_XCSFRQ);
            this.tabPage2.Controls.Add(this.label76);
            this.tabPage2.Controls.Add(this.panel15);
            this.tabPage2.Controls.Add(this.label74);
            this.tabPage2.Controls.Add(this.m_cboLCFZJL);
            this.tabPage2.Controls.Add(this.label77);
            this.tabPage2.Controls.Add(this.panel14);
            this.tabPage2.Controls.Add(this.label71);
            this.tabPage2.Controls.Add(this.label70);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_QTJC);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_ZS);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_TXL);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_NDB);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_XHDBZ);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_XY);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_TZ);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_FW);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_GDGD);
            this.tabPage2.Controls.Add(this.m_txtCQFZ_YZ);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.label64);
            this.tabPage2.Controls.Add(this.label68);
            this.tabPage2.Controls.Add(this.label67);
            this.tabPage2.Controls.Add(this.label66);
            this.tabPage2.Controls.Add(this.label65);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.label62);
            this.tabPage2.Controls.Add(this.label81);
            this.tabPage2.Controls.Add(this.label79);
            this.tabPage2.Controls.Add(this.label80);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label78);
            this.tabPage2.Controls.Add(this.label61);
            this.tabPage2.Controls.Add(this.label69);
            this.tabPage2.Controls.Add(this.label60);
            this.tabPage2.Controls.Add(this.label58);
            this.tabPage2.Controls.Add(this.m_dtpCQFZ_SFRQ);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(978, 398);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "产前复诊";
            this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage2_Paint);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_chkCQFZ_GRWS);
            this.panel18.Controls.Add(this.m_chkCQFZ_XL);
            this.panel18.Controls.Add(this.m_chkCQFZ_YD);
            this.panel18.Controls.Add(this.m_chkCQFZ_SS);
            this.panel18.Controls.Add(this.m_chkCQFZ_ZWJH);
            this.panel18.Controls.Add(this.m_chkCQFZ_MRWY);
            this.panel18.Controls.Add(this.m_chkCQFZ_FMZB);
            this.panel18.Location = new System.Drawing.Point(95, 447);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(857, 33);
            this.panel18.TabIndex = 13;
            // 
            // m_chkCQFZ_GRWS
            // 
            this.m_chkCQFZ_GRWS.AutoSize = true;
            this.m_chkCQFZ_GRWS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_GRWS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_GRWS.Location = new System.Drawing.Point(7, 4);
            this.m_chkCQFZ_GRWS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_GRWS.Name = "m_chkCQFZ_GRWS";
            this.m_chkCQFZ_GRWS.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_GRWS.TabIndex = 0;
            this.m_chkCQFZ_GRWS.Text = "个人卫生";
            this.m_chkCQFZ_GRWS.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_XL
            // 
            this.m_chkCQFZ_XL.AutoSize = true;
            this.m_chkCQFZ_XL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_XL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_XL.Location = new System.Drawing.Point(219, 4);
            this.m_chkCQFZ_XL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_XL.Name = "m_chkCQFZ_XL";
            this.m_chkCQFZ_XL.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_XL.TabIndex = 2;
            this.m_chkCQFZ_XL.Text = "心理";
            this.m_chkCQFZ_XL.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_YD
            // 
            this.m_chkCQFZ_YD.AutoSize = true;
            this.m_chkCQFZ_YD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_YD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_YD.Location = new System.Drawing.Point(310, 4);
            this.m_chkCQFZ_YD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_YD.Name = "m_chkCQFZ_YD";
            this.m_chkCQFZ_YD.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_YD.TabIndex = 3;
            this.m_chkCQFZ_YD.Text = "运动";
            this.m_chkCQFZ_YD.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_SS
            // 
            this.m_chkCQFZ_SS.AutoSize = true;
            this.m_chkCQFZ_SS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_SS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_SS.Location = new System.Drawing.Point(129, 4);
            this.m_chkCQFZ_SS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_SS.Name = "m_chkCQFZ_SS";
            this.m_chkCQFZ_SS.Size = new System.Drawing.Size(53, 24);
            this.m_chkCQFZ_SS.TabIndex = 1;
            this.m_chkCQFZ_SS.Text = "膳食";
            this.m_chkCQFZ_SS.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_ZWJH
            // 
            this.m_chkCQFZ_ZWJH.AutoSize = true;
            this.m_chkCQFZ_ZWJH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_ZWJH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_ZWJH.Location = new System.Drawing.Point(400, 4);
            this.m_chkCQFZ_ZWJH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_ZWJH.Name = "m_chkCQFZ_ZWJH";
            this.m_chkCQFZ_ZWJH.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_ZWJH.TabIndex = 4;
            this.m_chkCQFZ_ZWJH.Text = "自我监护";
            this.m_chkCQFZ_ZWJH.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_MRWY
            // 
            this.m_chkCQFZ_MRWY.AutoSize = true;
            this.m_chkCQFZ_MRWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_MRWY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_MRWY.Location = new System.Drawing.Point(522, 4);
            this.m_chkCQFZ_MRWY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_MRWY.Name = "m_chkCQFZ_MRWY";
            this.m_chkCQFZ_MRWY.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_MRWY.TabIndex = 5;
            this.m_chkCQFZ_MRWY.Text = "母乳喂养";
            this.m_chkCQFZ_MRWY.UseVisualStyleBackColor = true;
            // 
            // m_chkCQFZ_FMZB
            // 
            this.m_chkCQFZ_FMZB.AutoSize = true;
            this.m_chkCQFZ_FMZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCQFZ_FMZB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQFZ_FMZB.Location = new System.Drawing.Point(645, 4);
            this.m_chkCQFZ_FMZB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCQFZ_FMZB.Name = "m_chkCQFZ_FMZB";
            this.m_chkCQFZ_FMZB.Size = new System.Drawing.Size(81, 24);
            this.m_chkCQFZ_FMZB.TabIndex = 6;
            this.m_chkCQFZ_FMZB.Text = "分娩准备";
            this.m_chkCQFZ_FMZB.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(642, 532);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(74, 20);
            this.label75.TabIndex = 108;
            this.label75.Text = "*随访医生:";
            // 
            // m_cboCQFZ_ZZJG
            // 
            this.m_cboCQFZ_ZZJG.AccessibleDescription = "";
            this.m_cboCQFZ_ZZJG.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_ZZJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_ZZJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_ZZJG.Enabled = false;
            this.m_cboCQFZ_ZZJG.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZJG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_ZZJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.Location = new System.Drawing.Point(723, 490);
            this.m_cboCQFZ_ZZJG.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_ZZJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_ZZJG.MaxLength = 200;
            this.m_cboCQFZ_ZZJG.Name = "m_cboCQFZ_ZZJG";
            this.m_cboCQFZ_ZZJG.SelectedIndex = -1;
            this.m_cboCQFZ_ZZJG.SelectedItem = null;
            this.m_cboCQFZ_ZZJG.SelectionStart = 0;
            this.m_cboCQFZ_ZZJG.Size = new System.Drawing.Size(226, 26);
            this.m_cboCQFZ_ZZJG.TabIndex = 16;
            this.m_cboCQFZ_ZZJG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZJG.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZJG.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_ZZJG.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_ZZJG.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_ZZJG.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_lsvCQSF_SFYS
            // 
            this.m_lsvCQSF_SFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromBeginning;
            this.m_lsvCQSF_SFYS.Location = new System.Drawing.Point(723, 529);
            this.m_lsvCQSF_SFYS.m_blnFocuseShow = true;
            this.m_lsvCQSF_SFYS.m_blnIsReGetData = false;
            this.m_lsvCQSF_SFYS.m_blnPagination = false;
            this.m_lsvCQSF_SFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvCQSF_SFYS.m_dtbDataSourse = null;
            this.m_lsvCQSF_SFYS.m_intDelayTime = 100;
            this.m_lsvCQSF_SFYS.m_intPageRows = 10;
            this.m_lsvCQSF_SFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Top;
            this.m_lsvCQSF_SFYS.m_listViewSize = new System.Drawing.Point(200, 125);
            this.m_lsvCQSF_SFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_lsvCQSF_SFYS.m_strSaveField = "empid_chr";
            this.m_lsvCQSF_SFYS.m_strShowField = "lastname_vchr";
            this.m_lsvCQSF_SFYS.m_strSQL = null;
            this.m_lsvCQSF_SFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCQSF_SFYS.Name = "m_lsvCQSF_SFYS";
            this.m_lsvCQSF_SFYS.ReadOnly = true;
            this.m_lsvCQSF_SFYS.Size = new System.Drawing.Size(226, 26);
            this.m_lsvCQSF_SFYS.TabIndex = 18;
            this.m_lsvCQSF_SFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCQSF_SFYS_GetListDataSource);
            // 
            // m_cboCQFZ_ZZYY
            // 
            this.m_cboCQFZ_ZZYY.AccessibleDescription = "";
            this.m_cboCQFZ_ZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_ZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_ZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_ZZYY.Enabled = false;
            this.m_cboCQFZ_ZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_ZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_ZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.Location = new System.Drawing.Point(298, 489);
            this.m_cboCQFZ_ZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_ZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_ZZYY.MaxLength = 200;
            this.m_cboCQFZ_ZZYY.Name = "m_cboCQFZ_ZZYY";
            this.m_cboCQFZ_ZZYY.SelectedIndex = -1;
            this.m_cboCQFZ_ZZYY.SelectedItem = null;
            this.m_cboCQFZ_ZZYY.SelectionStart = 0;
            this.m_cboCQFZ_ZZYY.Size = new System.Drawing.Size(303, 26);
            this.m_cboCQFZ_ZZYY.TabIndex = 15;
            this.m_cboCQFZ_ZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_ZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_ZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_ZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_ZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_ZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label72.Location = new System.Drawing.Point(635, 493);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(82, 20);
            this.label72.TabIndex = 22;
            this.label72.Text = "机构及科室:";
            // 
            // m_cboCQFZ_FLYC
            // 
            this.m_cboCQFZ_FLYC.AccessibleDescription = "";
            this.m_cboCQFZ_FLYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCQFZ_FLYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQFZ_FLYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQFZ_FLYC.Enabled = false;
            this.m_cboCQFZ_FLYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_FLYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCQFZ_FLYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQFZ_FLYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.Location = new System.Drawing.Point(295, 415);
            this.m_cboCQFZ_FLYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCQFZ_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCQFZ_FLYC.MaxLength = 2000;
            this.m_cboCQFZ_FLYC.Name = "m_cboCQFZ_FLYC";
            this.m_cboCQFZ_FLYC.SelectedIndex = -1;
            this.m_cboCQFZ_FLYC.SelectedItem = null;
            this.m_cboCQFZ_FLYC.SelectionStart = 0;
            this.m_cboCQFZ_FLYC.Size = new System.Drawing.Size(651, 26);
            this.m_cboCQFZ_FLYC.TabIndex = 12;
            this.m_cboCQFZ_FLYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQFZ_FLYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCQFZ_FLYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCQFZ_FLYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCQFZ_FLYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCQFZ_FLYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label73.Location = new System.Drawing.Point(244, 491);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(48, 20);
            this.label73.TabIndex = 22;
            this.label73.Text = "原  因:";
            // 
            // m_dtpCQFZ_XCSFRQ
            // 
            this.m_dtpCQFZ_XCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCQFZ_XCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCQFZ_XCSFRQ.Location = new System.Drawing.Point(453, 529);
            this.m_dtpCQFZ_XCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.LongDate;
            this.m_dtpCQFZ_XCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCQFZ_XCSFRQ.Mask = "0000年90月90日";
            this.m_dtpCQFZ_XCSFRQ.Name = "m_dtpCQFZ_XCSFRQ";
            this.m_dtpCQFZ_XCSFRQ.Size = new System.Drawing.Size(150, 26);
            this.m_dtpCQFZ_XCSFRQ.TabIndex = 17;
            this.m_dtpCQFZ_XCSFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label76.Location = new System.Drawing.Point(344, 532);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(102, 20);
            this.label76.TabIndex = 105;
            this.label76.Text = "*下次随访日期:";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_rdbCQFZ_ZZW);
            this.panel15.Controls.Add(this.m_rdbCQFZ_ZZY);
            this.panel15.Location = new System.Drawing.Point(95, 484);
            this.panel15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(125, 32);
            this.panel15.TabIndex = 14;
            this.panel15.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQFZ_ZZW
            // 
            this.m_rdbCQFZ_ZZW.AutoSize = true;
            this.m_rdbCQFZ_ZZW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_ZZW.Location = new System.Drawing.Point(7, 3);
            this.m_rdbCQFZ_ZZW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_ZZW.Name = "m_rdbCQFZ_ZZW";
            this.m_rdbCQFZ_ZZW.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCQFZ_ZZW.TabIndex = 0;
            this.m_rdbCQFZ_ZZW.TabStop = true;
            this.m_rdbCQFZ_ZZW.Text = "无";
            this.m_rdbCQFZ_ZZW.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_ZZY
            // 
            this.m_rdbCQFZ_ZZY.AutoSize = true;
            this.m_rdbCQFZ_ZZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_ZZY.Location = new System.Drawing.Point(71, 3);
            this.m_rdbCQFZ_ZZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_ZZY.Name = "m_rdbCQFZ_ZZY";
            this.m_rdbCQFZ_ZZY.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCQFZ_ZZY.TabIndex = 1;
            this.m_rdbCQFZ_ZZY.TabStop = true;
            this.m_rdbCQFZ_ZZY.Text = "有";
            this.m_rdbCQFZ_ZZY.UseVisualStyleBackColor = true;
            this.m_rdbCQFZ_ZZY.CheckedChanged += new System.EventHandler(this.m_rdbCQFZ_ZZY_CheckedChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label74.Location = new System.Drawing.Point(22, 491);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(64, 20);
            this.label74.TabIndex = 103;
            this.label74.Text = "转      诊:";
            // 
            // m_cboLCFZJL
            // 
            this.m_cboLCFZJL.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_cboLCFZJL.ForeColor = System.Drawing.Color.Red;
            this.m_cboLCFZJL.FormattingEnabled = true;
            this.m_cboLCFZJL.Location = new System.Drawing.Point(791, 18);
            this.m_cboLCFZJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboLCFZJL.Name = "m_cboLCFZJL";
            this.m_cboLCFZJL.Size = new System.Drawing.Size(158, 27);
            this.m_cboLCFZJL.TabIndex = 4;
            this.m_cboLCFZJL.TabStop = false;
            this.m_cboLCFZJL.SelectedIndexChanged += new System.EventHandler(this.m_cboLCFZJL_SelectedIndexChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(691, 21);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(93, 20);
            this.label77.TabIndex = 14;
            this.label77.Text = "历次复诊记录";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.m_rdbCQFZ_FLWJYC);
            this.panel14.Controls.Add(this.m_rdbCQFZ_FLYC);
            this.panel14.Location = new System.Drawing.Point(95, 412);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(191, 32);
            this.panel14.TabIndex = 11;
            this.panel14.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQFZ_FLWJYC
            // 
            this.m_rdbCQFZ_FLWJYC.AutoSize = true;
            this.m_rdbCQFZ_FLWJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_FLWJYC.Location = new System.Drawing.Point(7, 3);
            this.m_rdbCQFZ_FLWJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_FLWJYC.Name = "m_rdbCQFZ_FLWJYC";
            this.m_rdbCQFZ_FLWJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCQFZ_FLWJYC.TabIndex = 0;
            this.m_rdbCQFZ_FLWJYC.TabStop = true;
            this.m_rdbCQFZ_FLWJYC.Text = "未见异常";
            this.m_rdbCQFZ_FLWJYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_FLYC
            // 
            this.m_rdbCQFZ_FLYC.AutoSize = true;
            this.m_rdbCQFZ_FLYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_FLYC.Location = new System.Drawing.Point(109, 3);
            this.m_rdbCQFZ_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_FLYC.Name = "m_rdbCQFZ_FLYC";
            this.m_rdbCQFZ_FLYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCQFZ_FLYC.TabIndex = 1;
            this.m_rdbCQFZ_FLYC.TabStop = true;
            this.m_rdbCQFZ_FLYC.Text = "异常";
            this.m_rdbCQFZ_FLYC.UseVisualStyleBackColor = true;
            this.m_rdbCQFZ_FLYC.CheckedChanged += new System.EventHandler(this.m_rdbCQFZ_FLYC_CheckedChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label71.Location = new System.Drawing.Point(22, 453);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(64, 20);
            this.label71.TabIndex = 95;
            this.label71.Text = "指      导:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label70.Location = new System.Drawing.Point(22, 417);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(64, 20);
            this.label70.TabIndex = 95;
            this.label70.Text = "分      类:";
            // 
            // m_txtCQFZ_QTJC
            // 
            this.m_txtCQFZ_QTJC.AccessibleDescription = "其他检查";
            this.m_txtCQFZ_QTJC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCQFZ_QTJC.Location = new System.Drawing.Point(95, 261);
            this.m_txtCQFZ_QTJC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_QTJC.Name = "m_txtCQFZ_QTJC";
            this.m_txtCQFZ_QTJC.Size = new System.Drawing.Size(854, 135);
            this.m_txtCQFZ_QTJC.TabIndex = 10;
            this.m_txtCQFZ_QTJC.Text = "";
            // 
            // m_txtCQFZ_ZS
            // 
            this.m_txtCQFZ_ZS.AccessibleDescription = "主诉";
            this.m_txtCQFZ_ZS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCQFZ_ZS.Location = new System.Drawing.Point(95, 60);
            this.m_txtCQFZ_ZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_ZS.Name = "m_txtCQFZ_ZS";
            this.m_txtCQFZ_ZS.Size = new System.Drawing.Size(854, 101);
            this.m_txtCQFZ_ZS.TabIndex = 2;
            this.m_txtCQFZ_ZS.Text = "";
            // 
            // m_txtCQFZ_TXL
            // 
            this.m_txtCQFZ_TXL.Location = new System.Drawing.Point(780, 178);
            this.m_txtCQFZ_TXL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_TXL.MaxLength = 3;
            this.m_txtCQFZ_TXL.Name = "m_txtCQFZ_TXL";
            this.m_txtCQFZ_TXL.Size = new System.Drawing.Size(111, 26);
            this.m_txtCQFZ_TXL.TabIndex = 6;
            // 
            // m_txtCQFZ_NDB
            // 
            this.m_txtCQFZ_NDB.Location = new System.Drawing.Point(601, 219);
            this.m_txtCQFZ_NDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_NDB.MaxLength = 30;
            this.m_txtCQFZ_NDB.Name = "m_txtCQFZ_NDB";
            this.m_txtCQFZ_NDB.Size = new System.Drawing.Size(131, 26);
            this.m_txtCQFZ_NDB.TabIndex = 9;
            // 
            // m_txtCQFZ_XHDBZ
            // 
            this.m_txtCQFZ_XHDBZ.Location = new System.Drawing.Point(374, 219);
            this.m_txtCQFZ_XHDBZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_XHDBZ.MaxLength = 30;
            this.m_txtCQFZ_XHDBZ.Name = "m_txtCQFZ_XHDBZ";
            this.m_txtCQFZ_XHDBZ.Size = new System.Drawing.Size(111, 26);
            this.m_txtCQFZ_XHDBZ.TabIndex = 8;
            // 
            // m_txtCQFZ_XY
            // 
            this.m_txtCQFZ_XY.Location = new System.Drawing.Point(95, 219);
            this.m_txtCQFZ_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_XY.MaxLength = 30;
            this.m_txtCQFZ_XY.Name = "m_txtCQFZ_XY";
            this.m_txtCQFZ_XY.Size = new System.Drawing.Size(111, 26);
            this.m_txtCQFZ_XY.TabIndex = 7;
            this.m_txtCQFZ_XY.TextChanged += new System.EventHandler(this.m_txtCQFZ_XY_TextChanged);
            // 
            // m_txtCQFZ_TZ
            // 
            this.m_txtCQFZ_TZ.Location = new System.Drawing.Point(94, 178);
            this.m_txtCQFZ_TZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_TZ.MaxLength = 5;
            this.m_txtCQFZ_TZ.Name = "m_txtCQFZ_TZ";
            this.m_txtCQFZ_TZ.Size = new System.Drawing.Size(111, 26);
            this.m_txtCQFZ_TZ.TabIndex = 3;
            // 
            // m_txtCQFZ_FW
            // 
            this.m_txtCQFZ_FW.Location = new System.Drawing.Point(541, 178);
            this.m_txtCQFZ_FW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_FW.MaxLength = 4;
            this.m_txtCQFZ_FW.Name = "m_txtCQFZ_FW";
            this.m_txtCQFZ_FW.Size = new System.Drawing.Size(131, 26);
            this.m_txtCQFZ_FW.TabIndex = 5;
            // 
            // m_txtCQFZ_GDGD
            // 
            this.m_txtCQFZ_GDGD.Location = new System.Drawing.Point(326, 178);
            this.m_txtCQFZ_GDGD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_GDGD.MaxLength = 4;
            this.m_txtCQFZ_GDGD.Name = "m_txtCQFZ_GDGD";
            this.m_txtCQFZ_GDGD.Size = new System.Drawing.Size(111, 26);
            this.m_txtCQFZ_GDGD.TabIndex = 4;
            // 
            // m_txtCQFZ_YZ
            // 
            this.m_txtCQFZ_YZ.Location = new System.Drawing.Point(339, 17);
            this.m_txtCQFZ_YZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_YZ.MaxLength = 30;
            this.m_txtCQFZ_YZ.Name = "m_txtCQFZ_YZ";
            this.m_txtCQFZ_YZ.Size = new System.Drawing.Size(110, 26);
            this.m_txtCQFZ_YZ.TabIndex = 1;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label59.Location = new System.Drawing.Point(285, 20);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(48, 20);
            this.label59.TabIndex = 93;
            this.label59.Text = "孕  周:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label64.Location = new System.Drawing.Point(720, 181);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(54, 20);
            this.label64.TabIndex = 91;
            this.label64.Text = "胎心率:";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label68.Location = new System.Drawing.Point(541, 222);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(54, 20);
            this.label68.TabIndex = 91;
            this.label68.Text = "尿蛋白:";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label67.Location = new System.Drawing.Point(285, 222);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(82, 20);
            this.label67.TabIndex = 91;
            this.label67.Text = "血红蛋白值:";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label66.Location = new System.Drawing.Point(22, 222);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(64, 20);
            this.label66.TabIndex = 91;
            this.label66.Text = "血      压:";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label65.Location = new System.Drawing.Point(22, 180);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(64, 20);
            this.label65.TabIndex = 91;
            this.label65.Text = "体      重:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label63.Location = new System.Drawing.Point(487, 181);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(48, 20);
            this.label63.TabIndex = 91;
            this.label63.Text = "腹  围:";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label62.Location = new System.Drawing.Point(252, 181);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 20);
            this.label62.TabIndex = 91;
            this.label62.Text = "宫底高度:";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label81.Location = new System.Drawing.Point(490, 222);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(31, 20);
            this.label81.TabIndex = 91;
            this.label81.Text = "g/L";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label79.Location = new System.Drawing.Point(211, 222);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(55, 20);
            this.label79.TabIndex = 91;
            this.label79.Text = "mmHg";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label80.Location = new System.Drawing.Point(895, 185);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(57, 20);
            this.label80.TabIndex = 91;
            this.label80.Text = "次/分钟";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label33.Location = new System.Drawing.Point(676, 181);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 20);
            this.label33.TabIndex = 91;
            this.label33.Text = "cm";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label78.Location = new System.Drawing.Point(210, 181);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(26, 20);
            this.label78.TabIndex = 91;
            this.label78.Text = "kg";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label61.Location = new System.Drawing.Point(441, 181);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(29, 20);
            this.label61.TabIndex = 91;
            this.label61.Text = "cm";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label69.Location = new System.Drawing.Point(22, 264);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 20);
            this.label69.TabIndex = 91;
            this.label69.Text = "其他检查:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label60.Location = new System.Drawing.Point(22, 64);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(64, 20);
            this.label60.TabIndex = 91;
            this.label60.Text = "主      诉:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label58.Location = new System.Drawing.Point(15, 20);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(74, 20);
            this.label58.TabIndex = 91;
            this.label58.Text = "*随访日期:";
            // 
            // m_dtpCQFZ_SFRQ
            // 
            this.m_dtpCQFZ_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCQFZ_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCQFZ_SFRQ.Location = new System.Drawing.Point(95, 17);
        }
    }
}
