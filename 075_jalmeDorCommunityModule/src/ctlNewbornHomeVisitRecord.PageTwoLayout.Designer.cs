#pragma warning disable 1591

namespace jalmeDor.CommunityModule
{
    partial class ctlNewbornHomeVisitRecord
    {
        private void InitializeComponentPart6() {
            this.m_txtSZ_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtSZ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSZ_YC.MaxLength = 32767;
            this.m_txtSZ_YC.Name = "m_txtSZ_YC";
            this.m_txtSZ_YC.SelectedIndex = -1;
            this.m_txtSZ_YC.SelectedItem = null;
            this.m_txtSZ_YC.SelectionStart = 0;
            this.m_txtSZ_YC.Size = new System.Drawing.Size(258, 26);
            this.m_txtSZ_YC.TabIndex = 5;
            this.m_txtSZ_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtSZ_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtSZ_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtSZ_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtSZ_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtSZ_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbSZ_YC
            // 
            this.m_rdbSZ_YC.AutoSize = true;
            this.m_rdbSZ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSZ_YC.Location = new System.Drawing.Point(99, 7);
            this.m_rdbSZ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSZ_YC.Name = "m_rdbSZ_YC";
            this.m_rdbSZ_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbSZ_YC.TabIndex = 1;
            this.m_rdbSZ_YC.TabStop = true;
            this.m_rdbSZ_YC.Text = "异常";
            this.m_rdbSZ_YC.UseVisualStyleBackColor = true;
            this.m_rdbSZ_YC.CheckedChanged += new System.EventHandler(this.m_rdbSZ_YC_CheckedChanged);
            // 
            // m_rdbSZ_WJYC
            // 
            this.m_rdbSZ_WJYC.AutoSize = true;
            this.m_rdbSZ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSZ_WJYC.Location = new System.Drawing.Point(3, 7);
            this.m_rdbSZ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSZ_WJYC.Name = "m_rdbSZ_WJYC";
            this.m_rdbSZ_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbSZ_WJYC.TabIndex = 0;
            this.m_rdbSZ_WJYC.TabStop = true;
            this.m_rdbSZ_WJYC.Text = "未见异常";
            this.m_rdbSZ_WJYC.UseVisualStyleBackColor = true;
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(23, 246);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(37, 20);
            this.label44.TabIndex = 172;
            this.label44.Text = "心肺";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(23, 168);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(37, 20);
            this.label36.TabIndex = 2;
            this.label36.Text = "前囟";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.m_txtXF_YC);
            this.panel30.Controls.Add(this.m_rdbXF_YC);
            this.panel30.Controls.Add(this.m_rdbXF_WJYC);
            this.panel30.Location = new System.Drawing.Point(65, 237);
            this.panel30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(403, 39);
            this.panel30.TabIndex = 38;
            // 
            // m_txtXF_YC
            // 
            this.m_txtXF_YC.AccessibleDescription = "";
            this.m_txtXF_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtXF_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtXF_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtXF_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtXF_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtXF_YC.Enabled = false;
            this.m_txtXF_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtXF_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtXF_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtXF_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtXF_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtXF_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtXF_YC.Location = new System.Drawing.Point(173, 6);
            this.m_txtXF_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtXF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXF_YC.MaxLength = 32767;
            this.m_txtXF_YC.Name = "m_txtXF_YC";
            this.m_txtXF_YC.SelectedIndex = -1;
            this.m_txtXF_YC.SelectedItem = null;
            this.m_txtXF_YC.SelectionStart = 0;
            this.m_txtXF_YC.Size = new System.Drawing.Size(225, 26);
            this.m_txtXF_YC.TabIndex = 5;
            this.m_txtXF_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtXF_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtXF_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtXF_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtXF_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtXF_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbXF_YC
            // 
            this.m_rdbXF_YC.AutoSize = true;
            this.m_rdbXF_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXF_YC.Location = new System.Drawing.Point(107, 7);
            this.m_rdbXF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbXF_YC.Name = "m_rdbXF_YC";
            this.m_rdbXF_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbXF_YC.TabIndex = 1;
            this.m_rdbXF_YC.TabStop = true;
            this.m_rdbXF_YC.Text = "异常";
            this.m_rdbXF_YC.UseVisualStyleBackColor = true;
            this.m_rdbXF_YC.CheckedChanged += new System.EventHandler(this.m_rdbXF_YC_CheckedChanged);
            // 
            // m_rdbXF_WJYC
            // 
            this.m_rdbXF_WJYC.AutoSize = true;
            this.m_rdbXF_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXF_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdbXF_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbXF_WJYC.Name = "m_rdbXF_WJYC";
            this.m_rdbXF_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbXF_WJYC.TabIndex = 0;
            this.m_rdbXF_WJYC.TabStop = true;
            this.m_rdbXF_WJYC.Text = "未见异常";
            this.m_rdbXF_WJYC.UseVisualStyleBackColor = true;
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(488, 280);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(37, 20);
            this.label47.TabIndex = 184;
            this.label47.Text = "四肢";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(488, 242);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(37, 20);
            this.label46.TabIndex = 180;
            this.label46.Text = "腹部";
            // 
            // m_pnlQB
            // 
            this.m_pnlQB.Controls.Add(this.m_txtQB_YC);
            this.m_pnlQB.Controls.Add(this.m_rdbQB_YC);
            this.m_pnlQB.Controls.Add(this.m_rdbQB_WJYC);
            this.m_pnlQB.Location = new System.Drawing.Point(65, 276);
            this.m_pnlQB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlQB.Name = "m_pnlQB";
            this.m_pnlQB.Size = new System.Drawing.Size(403, 39);
            this.m_pnlQB.TabIndex = 43;
            // 
            // m_txtQB_YC
            // 
            this.m_txtQB_YC.AccessibleDescription = "";
            this.m_txtQB_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtQB_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtQB_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtQB_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtQB_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtQB_YC.Enabled = false;
            this.m_txtQB_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQB_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQB_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtQB_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtQB_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtQB_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtQB_YC.Location = new System.Drawing.Point(173, 6);
            this.m_txtQB_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtQB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtQB_YC.MaxLength = 32767;
            this.m_txtQB_YC.Name = "m_txtQB_YC";
            this.m_txtQB_YC.SelectedIndex = -1;
            this.m_txtQB_YC.SelectedItem = null;
            this.m_txtQB_YC.SelectionStart = 0;
            this.m_txtQB_YC.Size = new System.Drawing.Size(225, 26);
            this.m_txtQB_YC.TabIndex = 5;
            this.m_txtQB_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtQB_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtQB_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtQB_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtQB_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtQB_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbQB_YC
            // 
            this.m_rdbQB_YC.AutoSize = true;
            this.m_rdbQB_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQB_YC.Location = new System.Drawing.Point(107, 7);
            this.m_rdbQB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQB_YC.Name = "m_rdbQB_YC";
            this.m_rdbQB_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQB_YC.TabIndex = 1;
            this.m_rdbQB_YC.TabStop = true;
            this.m_rdbQB_YC.Text = "异常";
            this.m_rdbQB_YC.UseVisualStyleBackColor = true;
            this.m_rdbQB_YC.CheckedChanged += new System.EventHandler(this.m_rdbQB_YC_CheckedChanged);
            // 
            // m_rdbQB_WJYC
            // 
            this.m_rdbQB_WJYC.AutoSize = true;
            this.m_rdbQB_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQB_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdbQB_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQB_WJYC.Name = "m_rdbQB_WJYC";
            this.m_rdbQB_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbQB_WJYC.TabIndex = 0;
            this.m_rdbQB_WJYC.TabStop = true;
            this.m_rdbQB_WJYC.Text = "未见异常";
            this.m_rdbQB_WJYC.UseVisualStyleBackColor = true;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.m_txtFB_YC);
            this.panel31.Controls.Add(this.m_rdbFB_YC);
            this.panel31.Controls.Add(this.m_rdbFB_WJYC);
            this.panel31.Location = new System.Drawing.Point(529, 233);
            this.panel31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(433, 39);
            this.panel31.TabIndex = 40;
            // 
            // m_txtFB_YC
            // 
            this.m_txtFB_YC.AccessibleDescription = "";
            this.m_txtFB_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtFB_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtFB_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtFB_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtFB_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtFB_YC.Enabled = false;
            this.m_txtFB_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFB_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFB_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtFB_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtFB_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtFB_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtFB_YC.Location = new System.Drawing.Point(160, 7);
            this.m_txtFB_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtFB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFB_YC.MaxLength = 32767;
            this.m_txtFB_YC.Name = "m_txtFB_YC";
            this.m_txtFB_YC.SelectedIndex = -1;
            this.m_txtFB_YC.SelectedItem = null;
            this.m_txtFB_YC.SelectionStart = 0;
            this.m_txtFB_YC.Size = new System.Drawing.Size(258, 26);
            this.m_txtFB_YC.TabIndex = 5;
            this.m_txtFB_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtFB_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtFB_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtFB_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtFB_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtFB_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbFB_YC
            // 
            this.m_rdbFB_YC.AutoSize = true;
            this.m_rdbFB_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFB_YC.Location = new System.Drawing.Point(99, 8);
            this.m_rdbFB_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFB_YC.Name = "m_rdbFB_YC";
            this.m_rdbFB_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbFB_YC.TabIndex = 1;
            this.m_rdbFB_YC.TabStop = true;
            this.m_rdbFB_YC.Text = "异常";
            this.m_rdbFB_YC.UseVisualStyleBackColor = true;
            this.m_rdbFB_YC.CheckedChanged += new System.EventHandler(this.m_rdbFB_YC_CheckedChanged);
            // 
            // m_rdbFB_WJYC
            // 
            this.m_rdbFB_WJYC.AutoSize = true;
            this.m_rdbFB_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFB_WJYC.Location = new System.Drawing.Point(3, 8);
            this.m_rdbFB_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFB_WJYC.Name = "m_rdbFB_WJYC";
            this.m_rdbFB_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbFB_WJYC.TabIndex = 0;
            this.m_rdbFB_WJYC.TabStop = true;
            this.m_rdbFB_WJYC.Text = "未见异常";
            this.m_rdbFB_WJYC.UseVisualStyleBackColor = true;
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(23, 286);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(37, 20);
            this.label45.TabIndex = 182;
            this.label45.Text = "脐部";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Location = new System.Drawing.Point(4, 29);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage6.Size = new System.Drawing.Size(976, 413);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "第二页";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.panel35);
            this.groupBox3.Controls.Add(this.m_pnlYEQHB);
            this.groupBox3.Controls.Add(this.m_txtFYVD);
            this.groupBox3.Controls.Add(this.m_txtQT);
            this.groupBox3.Controls.Add(this.m_txtHWHD);
            this.groupBox3.Controls.Add(this.m_txtListEntryPersonET);
            this.groupBox3.Controls.Add(this.m_lbEntryPersonET);
            this.groupBox3.Controls.Add(this.m_pnlGMS);
            this.groupBox3.Controls.Add(this.m_pnlFYPGSJ);
            this.groupBox3.Controls.Add(this.m_pnlFYPGXW);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Controls.Add(this.label68);
            this.groupBox3.Controls.Add(this.label67);
            this.groupBox3.Controls.Add(this.m_txtETJKJC_JSQM);
            this.groupBox3.Controls.Add(this.m_lsvRecodDoc);
            this.groupBox3.Controls.Add(this.label89);
            this.groupBox3.Controls.Add(this.m_dtpNextRecordDate);
            this.groupBox3.Controls.Add(this.label64);
            this.groupBox3.Controls.Add(this.label65);
            this.groupBox3.Controls.Add(this.m_dtpThisRecordDate);
            this.groupBox3.Controls.Add(this.label66);
            this.groupBox3.Controls.Add(this.panel41);
            this.groupBox3.Controls.Add(this.label63);
            this.groupBox3.Controls.Add(this.panel40);
            this.groupBox3.Controls.Add(this.label62);
            this.groupBox3.Controls.Add(this.label59);
            this.groupBox3.Controls.Add(this.m_pnlBetween);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.label56);
            this.groupBox3.Controls.Add(this.label55);
            this.groupBox3.Controls.Add(this.label54);
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(953, 447);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 334);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 20);
            this.label2.TabIndex = 225;
            this.label2.Text = "中医药健康管理服务";
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.m_chkZY_3);
            this.panel35.Controls.Add(this.m_chkZY_1);
            this.panel35.Controls.Add(this.m_chkZY_2);
            this.panel35.Location = new System.Drawing.Point(152, 326);
            this.panel35.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(763, 39);
            this.panel35.TabIndex = 214;
            this.panel35.Visible = false;
            // 
            // m_chkZY_3
            // 
            this.m_chkZY_3.AutoSize = true;
            this.m_chkZY_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZY_3.Location = new System.Drawing.Point(403, 7);
            this.m_chkZY_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZY_3.Name = "m_chkZY_3";
            this.m_chkZY_3.Size = new System.Drawing.Size(137, 24);
            this.m_chkZY_3.TabIndex = 196;
            this.m_chkZY_3.Text = "传授摩腹捏脊方法";
            this.m_chkZY_3.UseVisualStyleBackColor = true;
            // 
            // m_chkZY_1
            // 
            this.m_chkZY_1.AutoSize = true;
            this.m_chkZY_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZY_1.Location = new System.Drawing.Point(5, 7);
            this.m_chkZY_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZY_1.Name = "m_chkZY_1";
            this.m_chkZY_1.Size = new System.Drawing.Size(137, 24);
            this.m_chkZY_1.TabIndex = 193;
            this.m_chkZY_1.Text = "中医饮食调养指导";
            this.m_chkZY_1.UseVisualStyleBackColor = true;
            // 
            // m_chkZY_2
            // 
            this.m_chkZY_2.AutoSize = true;
            this.m_chkZY_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZY_2.Location = new System.Drawing.Point(207, 7);
            this.m_chkZY_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZY_2.Name = "m_chkZY_2";
            this.m_chkZY_2.Size = new System.Drawing.Size(137, 24);
            this.m_chkZY_2.TabIndex = 194;
            this.m_chkZY_2.Text = "中医起居调摄指导";
            this.m_chkZY_2.UseVisualStyleBackColor = true;
            // 
            // m_pnlYEQHB
            // 
            this.m_pnlYEQHB.Controls.Add(this.label71);
            this.m_pnlYEQHB.Controls.Add(this.m_txtYEQHB_WSZY);
            this.m_pnlYEQHB.Controls.Add(this.m_txtYEQHB_QT);
            this.m_pnlYEQHB.Controls.Add(this.m_txtYEQHB_FXZY);
            this.m_pnlYEQHB.Controls.Add(this.m_txtYEQHB_FY);
            this.m_pnlYEQHB.Controls.Add(this.label70);
            this.m_pnlYEQHB.Controls.Add(this.label69);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_QT);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_WSZY);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_FXZY);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_GLB);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_YYBL);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_PX);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_MZ);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_W);
            this.m_pnlYEQHB.Controls.Add(this.m_chkYEQHB_FY);
            this.m_pnlYEQHB.Location = new System.Drawing.Point(130, 82);
            this.m_pnlYEQHB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlYEQHB.Name = "m_pnlYEQHB";
            this.m_pnlYEQHB.Size = new System.Drawing.Size(829, 73);
            this.m_pnlYEQHB.TabIndex = 202;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(451, 39);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(23, 20);
            this.label71.TabIndex = 209;
            this.label71.Text = "次";
            // 
            // m_txtYEQHB_WSZY
            // 
            this.m_txtYEQHB_WSZY.AccessibleDescription = "";
            this.m_txtYEQHB_WSZY.BorderColor = System.Drawing.Color.Silver;
            this.m_txtYEQHB_WSZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_WSZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtYEQHB_WSZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_WSZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtYEQHB_WSZY.Enabled = false;
            this.m_txtYEQHB_WSZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_WSZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_WSZY.ListBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_WSZY.ListForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_WSZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtYEQHB_WSZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtYEQHB_WSZY.Location = new System.Drawing.Point(353, 36);
            this.m_txtYEQHB_WSZY.m_BlnEnableItemEventMenu = true;
            this.m_txtYEQHB_WSZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYEQHB_WSZY.MaxLength = 32767;
            this.m_txtYEQHB_WSZY.Name = "m_txtYEQHB_WSZY";
            this.m_txtYEQHB_WSZY.SelectedIndex = -1;
            this.m_txtYEQHB_WSZY.SelectedItem = null;
            this.m_txtYEQHB_WSZY.SelectionStart = 0;
            this.m_txtYEQHB_WSZY.Size = new System.Drawing.Size(94, 26);
            this.m_txtYEQHB_WSZY.TabIndex = 204;
            this.m_txtYEQHB_WSZY.TextBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_WSZY.TextForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_WSZY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtYEQHB_WSZY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtYEQHB_WSZY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtYEQHB_WSZY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtYEQHB_QT
            // 
            this.m_txtYEQHB_QT.AccessibleDescription = "";
            this.m_txtYEQHB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtYEQHB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtYEQHB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtYEQHB_QT.Enabled = false;
            this.m_txtYEQHB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtYEQHB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtYEQHB_QT.Location = new System.Drawing.Point(569, 36);
            this.m_txtYEQHB_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtYEQHB_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYEQHB_QT.MaxLength = 32767;
            this.m_txtYEQHB_QT.Name = "m_txtYEQHB_QT";
            this.m_txtYEQHB_QT.SelectedIndex = -1;
            this.m_txtYEQHB_QT.SelectedItem = null;
            this.m_txtYEQHB_QT.SelectionStart = 0;
            this.m_txtYEQHB_QT.Size = new System.Drawing.Size(256, 26);
            this.m_txtYEQHB_QT.TabIndex = 206;
            this.m_txtYEQHB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtYEQHB_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtYEQHB_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtYEQHB_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtYEQHB_FXZY
            // 
            this.m_txtYEQHB_FXZY.AccessibleDescription = "";
            this.m_txtYEQHB_FXZY.BorderColor = System.Drawing.Color.Silver;
            this.m_txtYEQHB_FXZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FXZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtYEQHB_FXZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FXZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtYEQHB_FXZY.Enabled = false;
            this.m_txtYEQHB_FXZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_FXZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_FXZY.ListBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FXZY.ListForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FXZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtYEQHB_FXZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FXZY.Location = new System.Drawing.Point(106, 37);
            this.m_txtYEQHB_FXZY.m_BlnEnableItemEventMenu = true;
            this.m_txtYEQHB_FXZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYEQHB_FXZY.MaxLength = 32767;
            this.m_txtYEQHB_FXZY.Name = "m_txtYEQHB_FXZY";
            this.m_txtYEQHB_FXZY.SelectedIndex = -1;
            this.m_txtYEQHB_FXZY.SelectedItem = null;
            this.m_txtYEQHB_FXZY.SelectionStart = 0;
            this.m_txtYEQHB_FXZY.Size = new System.Drawing.Size(89, 26);
            this.m_txtYEQHB_FXZY.TabIndex = 202;
            this.m_txtYEQHB_FXZY.TextBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FXZY.TextForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FXZY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtYEQHB_FXZY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtYEQHB_FXZY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtYEQHB_FXZY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtYEQHB_FY
            // 
            this.m_txtYEQHB_FY.AccessibleDescription = "";
            this.m_txtYEQHB_FY.BorderColor = System.Drawing.Color.Silver;
            this.m_txtYEQHB_FY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtYEQHB_FY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtYEQHB_FY.Enabled = false;
            this.m_txtYEQHB_FY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_FY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtYEQHB_FY.ListBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FY.ListForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtYEQHB_FY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FY.Location = new System.Drawing.Point(132, 7);
            this.m_txtYEQHB_FY.m_BlnEnableItemEventMenu = true;
            this.m_txtYEQHB_FY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYEQHB_FY.MaxLength = 32767;
            this.m_txtYEQHB_FY.Name = "m_txtYEQHB_FY";
            this.m_txtYEQHB_FY.SelectedIndex = -1;
            this.m_txtYEQHB_FY.SelectedItem = null;
            this.m_txtYEQHB_FY.SelectionStart = 0;
            this.m_txtYEQHB_FY.Size = new System.Drawing.Size(89, 26);
            this.m_txtYEQHB_FY.TabIndex = 195;
            this.m_txtYEQHB_FY.TextBackColor = System.Drawing.Color.White;
            this.m_txtYEQHB_FY.TextForeColor = System.Drawing.Color.Black;
            this.m_txtYEQHB_FY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtYEQHB_FY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtYEQHB_FY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtYEQHB_FY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(200, 40);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(23, 20);
            this.label70.TabIndex = 208;
            this.label70.Text = "次";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(226, 10);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(23, 20);
            this.label69.TabIndex = 207;
            this.label69.Text = "次";
            // 
            // m_chkYEQHB_QT
            // 
            this.m_chkYEQHB_QT.AutoSize = true;
            this.m_chkYEQHB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_QT.Location = new System.Drawing.Point(511, 38);
            this.m_chkYEQHB_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_QT.Name = "m_chkYEQHB_QT";
            this.m_chkYEQHB_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkYEQHB_QT.TabIndex = 205;
            this.m_chkYEQHB_QT.Text = "其他";
            this.m_chkYEQHB_QT.UseVisualStyleBackColor = true;
            this.m_chkYEQHB_QT.CheckedChanged += new System.EventHandler(this.m_chkYEQHB_QT_CheckedChanged);
            // 
            // m_chkYEQHB_WSZY
            // 
            this.m_chkYEQHB_WSZY.AutoSize = true;
            this.m_chkYEQHB_WSZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_WSZY.Location = new System.Drawing.Point(254, 38);
            this.m_chkYEQHB_WSZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_WSZY.Name = "m_chkYEQHB_WSZY";
            this.m_chkYEQHB_WSZY.Size = new System.Drawing.Size(95, 24);
            this.m_chkYEQHB_WSZY.TabIndex = 203;
            this.m_chkYEQHB_WSZY.Text = "因外伤住院";
            this.m_chkYEQHB_WSZY.UseVisualStyleBackColor = true;
            this.m_chkYEQHB_WSZY.CheckedChanged += new System.EventHandler(this.m_chkYEQHB_WSZY_CheckedChanged);
            // 
            // m_chkYEQHB_FXZY
            // 
            this.m_chkYEQHB_FXZY.AutoSize = true;
            this.m_chkYEQHB_FXZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_FXZY.Location = new System.Drawing.Point(7, 38);
            this.m_chkYEQHB_FXZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_FXZY.Name = "m_chkYEQHB_FXZY";
            this.m_chkYEQHB_FXZY.Size = new System.Drawing.Size(95, 24);
            this.m_chkYEQHB_FXZY.TabIndex = 201;
            this.m_chkYEQHB_FXZY.Text = "因腹泻住院";
            this.m_chkYEQHB_FXZY.UseVisualStyleBackColor = true;
            this.m_chkYEQHB_FXZY.CheckedChanged += new System.EventHandler(this.m_chkYEQHB_FXZY_CheckedChanged);
            // 
            // m_chkYEQHB_GLB
            // 
            this.m_chkYEQHB_GLB.AutoSize = true;
            this.m_chkYEQHB_GLB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_GLB.Location = new System.Drawing.Point(614, 8);
            this.m_chkYEQHB_GLB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_GLB.Name = "m_chkYEQHB_GLB";
            this.m_chkYEQHB_GLB.Size = new System.Drawing.Size(67, 24);
            this.m_chkYEQHB_GLB.TabIndex = 200;
            this.m_chkYEQHB_GLB.Text = "佝偻病";
            this.m_chkYEQHB_GLB.UseVisualStyleBackColor = true;
            // 
            // m_chkYEQHB_YYBL
            // 
            this.m_chkYEQHB_YYBL.AutoSize = true;
            this.m_chkYEQHB_YYBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_YYBL.Location = new System.Drawing.Point(483, 8);
            this.m_chkYEQHB_YYBL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_YYBL.Name = "m_chkYEQHB_YYBL";
            this.m_chkYEQHB_YYBL.Size = new System.Drawing.Size(81, 24);
            this.m_chkYEQHB_YYBL.TabIndex = 199;
            this.m_chkYEQHB_YYBL.Text = "营养不良";
            this.m_chkYEQHB_YYBL.UseVisualStyleBackColor = true;
            // 
            // m_chkYEQHB_PX
            // 
            this.m_chkYEQHB_PX.AutoSize = true;
            this.m_chkYEQHB_PX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_PX.Location = new System.Drawing.Point(385, 8);
            this.m_chkYEQHB_PX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_PX.Name = "m_chkYEQHB_PX";
            this.m_chkYEQHB_PX.Size = new System.Drawing.Size(53, 24);
            this.m_chkYEQHB_PX.TabIndex = 198;
            this.m_chkYEQHB_PX.Text = "贫血";
            this.m_chkYEQHB_PX.UseVisualStyleBackColor = true;
            // 
            // m_chkYEQHB_MZ
            // 
            this.m_chkYEQHB_MZ.AutoSize = true;
            this.m_chkYEQHB_MZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_MZ.Location = new System.Drawing.Point(288, 8);
            this.m_chkYEQHB_MZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_MZ.Name = "m_chkYEQHB_MZ";
            this.m_chkYEQHB_MZ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYEQHB_MZ.TabIndex = 196;
            this.m_chkYEQHB_MZ.Text = "麻疹";
            this.m_chkYEQHB_MZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYEQHB_W
            // 
            this.m_chkYEQHB_W.AutoSize = true;
            this.m_chkYEQHB_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_W.Location = new System.Drawing.Point(7, 8);
            this.m_chkYEQHB_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_W.Name = "m_chkYEQHB_W";
            this.m_chkYEQHB_W.Size = new System.Drawing.Size(39, 24);
            this.m_chkYEQHB_W.TabIndex = 193;
            this.m_chkYEQHB_W.Text = "无";
            this.m_chkYEQHB_W.UseVisualStyleBackColor = true;
            this.m_chkYEQHB_W.CheckedChanged += new System.EventHandler(this.m_chkYEQHB_W_CheckedChanged);
            // 
            // m_chkYEQHB_FY
            // 
            this.m_chkYEQHB_FY.AutoSize = true;
            this.m_chkYEQHB_FY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYEQHB_FY.Location = new System.Drawing.Point(79, 8);
            this.m_chkYEQHB_FY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYEQHB_FY.Name = "m_chkYEQHB_FY";
            this.m_chkYEQHB_FY.Size = new System.Drawing.Size(53, 24);
            this.m_chkYEQHB_FY.TabIndex = 194;
            this.m_chkYEQHB_FY.Text = "肺炎";
            this.m_chkYEQHB_FY.UseVisualStyleBackColor = true;
            this.m_chkYEQHB_FY.CheckedChanged += new System.EventHandler(this.m_chkYEQHB_FY_CheckedChanged);
            // 
            // m_txtFYVD
            // 
            this.m_txtFYVD.AccessibleDescription = "";
            this.m_txtFYVD.BorderColor = System.Drawing.Color.Silver;
            this.m_txtFYVD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtFYVD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtFYVD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtFYVD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtFYVD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFYVD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFYVD.ListBackColor = System.Drawing.Color.White;
            this.m_txtFYVD.ListForeColor = System.Drawing.Color.Black;
            this.m_txtFYVD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtFYVD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtFYVD.Location = new System.Drawing.Point(368, 17);
            this.m_txtFYVD.m_BlnEnableItemEventMenu = true;
            this.m_txtFYVD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFYVD.MaxLength = 32767;
            this.m_txtFYVD.Name = "m_txtFYVD";
            this.m_txtFYVD.SelectedIndex = -1;
            this.m_txtFYVD.SelectedItem = null;
            this.m_txtFYVD.SelectionStart = 0;
            this.m_txtFYVD.Size = new System.Drawing.Size(95, 26);
            this.m_txtFYVD.TabIndex = 8;
            this.m_txtFYVD.TextBackColor = System.Drawing.Color.White;
            this.m_txtFYVD.TextForeColor = System.Drawing.Color.Black;
            this.m_txtFYVD.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtFYVD.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtFYVD.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtFYVD.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtQT
            // 
            this.m_txtQT.AccessibleDescription = "";
            this.m_txtQT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQT.ListBackColor = System.Drawing.Color.White;
            this.m_txtQT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtQT.Location = new System.Drawing.Point(68, 194);
            this.m_txtQT.m_BlnEnableItemEventMenu = true;
            this.m_txtQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtQT.MaxLength = 32767;
            this.m_txtQT.Name = "m_txtQT";
            this.m_txtQT.SelectedIndex = -1;
            this.m_txtQT.SelectedItem = null;
            this.m_txtQT.SelectionStart = 0;
            this.m_txtQT.Size = new System.Drawing.Size(889, 26);
            this.m_txtQT.TabIndex = 208;
            this.m_txtQT.TextBackColor = System.Drawing.Color.White;
            this.m_txtQT.TextForeColor = System.Drawing.Color.Black;
            this.m_txtQT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtQT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtQT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtQT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtHWHD
            // 
            this.m_txtHWHD.AccessibleDescription = "";
            this.m_txtHWHD.BorderColor = System.Drawing.Color.Silver;
            this.m_txtHWHD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtHWHD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtHWHD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtHWHD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtHWHD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHWHD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHWHD.ListBackColor = System.Drawing.Color.White;
            this.m_txtHWHD.ListForeColor = System.Drawing.Color.Black;
            this.m_txtHWHD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtHWHD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtHWHD.Location = new System.Drawing.Point(82, 17);
            this.m_txtHWHD.m_BlnEnableItemEventMenu = true;
            this.m_txtHWHD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHWHD.MaxLength = 32767;
            this.m_txtHWHD.Name = "m_txtHWHD";
            this.m_txtHWHD.SelectedIndex = -1;
            this.m_txtHWHD.SelectedItem = null;
            this.m_txtHWHD.SelectionStart = 0;
            this.m_txtHWHD.Size = new System.Drawing.Size(94, 26);
            this.m_txtHWHD.TabIndex = 5;
            this.m_txtHWHD.TextBackColor = System.Drawing.Color.White;
            this.m_txtHWHD.TextForeColor = System.Drawing.Color.Black;
            this.m_txtHWHD.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtHWHD.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtHWHD.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtHWHD.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtListEntryPersonET
            // 
            this.m_txtListEntryPersonET.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonET.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByContains;
            this.m_txtListEntryPersonET.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonET.Location = new System.Drawing.Point(766, 370);
            this.m_txtListEntryPersonET.m_blnFocuseShow = true;
            this.m_txtListEntryPersonET.m_blnIsReGetData = false;
            this.m_txtListEntryPersonET.m_blnPagination = true;
            this.m_txtListEntryPersonET.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonET.m_dtbDataSourse = null;
            this.m_txtListEntryPersonET.m_intDelayTime = 100;
            this.m_txtListEntryPersonET.m_intPageRows = 10;
            this.m_txtListEntryPersonET.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Top;
            this.m_txtListEntryPersonET.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtListEntryPersonET.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtListEntryPersonET.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonET.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonET.m_strSQL = null;
            this.m_txtListEntryPersonET.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonET.Name = "m_txtListEntryPersonET";
            this.m_txtListEntryPersonET.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListEntryPersonET.Size = new System.Drawing.Size(189, 23);
            this.m_txtListEntryPersonET.TabIndex = 222;
            this.m_txtListEntryPersonET.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPersonXSE_GetListDataSource);
            // 
            // m_lbEntryPersonET
            // 
            this.m_lbEntryPersonET.AutoSize = true;
            this.m_lbEntryPersonET.Location = new System.Drawing.Point(708, 371);
            this.m_lbEntryPersonET.Name = "m_lbEntryPersonET";
            this.m_lbEntryPersonET.Size = new System.Drawing.Size(54, 20);
            this.m_lbEntryPersonET.TabIndex = 207;
            this.m_lbEntryPersonET.Text = "录入人:";
            // 
            // m_pnlGMS
            // 
            this.m_pnlGMS.Controls.Add(this.m_rdbGMS_Y);
            this.m_pnlGMS.Controls.Add(this.m_rdbGMS_W);
            this.m_pnlGMS.Controls.Add(this.m_txtGMS_Y);
            this.m_pnlGMS.Location = new System.Drawing.Point(68, 154);
            this.m_pnlGMS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlGMS.Name = "m_pnlGMS";
            this.m_pnlGMS.Size = new System.Drawing.Size(891, 39);
            this.m_pnlGMS.TabIndex = 206;
            // 
            // m_rdbGMS_Y
            // 
            this.m_rdbGMS_Y.AutoSize = true;
            this.m_rdbGMS_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGMS_Y.Location = new System.Drawing.Point(68, 7);
            this.m_rdbGMS_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGMS_Y.Name = "m_rdbGMS_Y";
            this.m_rdbGMS_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGMS_Y.TabIndex = 2;
            this.m_rdbGMS_Y.TabStop = true;
            this.m_rdbGMS_Y.Text = "有";
            this.m_rdbGMS_Y.UseVisualStyleBackColor = true;
            this.m_rdbGMS_Y.CheckedChanged += new System.EventHandler(this.m_rdbGMS_Y_CheckedChanged);
            // 
            // m_rdbGMS_W
            // 
            this.m_rdbGMS_W.AutoSize = true;
            this.m_rdbGMS_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGMS_W.Location = new System.Drawing.Point(5, 7);
            this.m_rdbGMS_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGMS_W.Name = "m_rdbGMS_W";
            this.m_rdbGMS_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbGMS_W.TabIndex = 1;
            this.m_rdbGMS_W.TabStop = true;
            this.m_rdbGMS_W.Text = "无";
            this.m_rdbGMS_W.UseVisualStyleBackColor = true;
            // 
            // m_txtGMS_Y
            // 
            this.m_txtGMS_Y.AccessibleDescription = "";
            this.m_txtGMS_Y.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGMS_Y.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGMS_Y.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGMS_Y.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGMS_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGMS_Y.Enabled = false;
            this.m_txtGMS_Y.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGMS_Y.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGMS_Y.ListBackColor = System.Drawing.Color.White;
            this.m_txtGMS_Y.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGMS_Y.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGMS_Y.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGMS_Y.Location = new System.Drawing.Point(112, 7);
            this.m_txtGMS_Y.m_BlnEnableItemEventMenu = true;
            this.m_txtGMS_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGMS_Y.MaxLength = 32767;
            this.m_txtGMS_Y.Name = "m_txtGMS_Y";
            this.m_txtGMS_Y.SelectedIndex = -1;
            this.m_txtGMS_Y.SelectedItem = null;
            this.m_txtGMS_Y.SelectionStart = 0;
            this.m_txtGMS_Y.Size = new System.Drawing.Size(775, 26);
            this.m_txtGMS_Y.TabIndex = 8;
            this.m_txtGMS_Y.TextBackColor = System.Drawing.Color.White;
            this.m_txtGMS_Y.TextForeColor = System.Drawing.Color.Black;
            this.m_txtGMS_Y.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtGMS_Y.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtGMS_Y.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtGMS_Y.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_pnlFYPGSJ
            // 
            this.m_pnlFYPGSJ.Controls.Add(this.m_rdbFYPGSJ_WTG);
            this.m_pnlFYPGSJ.Controls.Add(this.m_rdbFYPGSJ_TG);
            this.m_pnlFYPGSJ.Location = new System.Drawing.Point(428, 44);
            this.m_pnlFYPGSJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlFYPGSJ.Name = "m_pnlFYPGSJ";
            this.m_pnlFYPGSJ.Size = new System.Drawing.Size(168, 39);
            this.m_pnlFYPGSJ.TabIndex = 200;
            // 
            // m_rdbFYPGSJ_WTG
            // 
            this.m_rdbFYPGSJ_WTG.AutoSize = true;
            this.m_rdbFYPGSJ_WTG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFYPGSJ_WTG.Location = new System.Drawing.Point(81, 7);
            this.m_rdbFYPGSJ_WTG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFYPGSJ_WTG.Name = "m_rdbFYPGSJ_WTG";
            this.m_rdbFYPGSJ_WTG.Size = new System.Drawing.Size(68, 24);
            this.m_rdbFYPGSJ_WTG.TabIndex = 1;
            this.m_rdbFYPGSJ_WTG.TabStop = true;
            this.m_rdbFYPGSJ_WTG.Text = "未通过";
            this.m_rdbFYPGSJ_WTG.UseVisualStyleBackColor = true;
            // 
            // m_rdbFYPGSJ_TG
            // 
            this.m_rdbFYPGSJ_TG.AutoSize = true;
            this.m_rdbFYPGSJ_TG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFYPGSJ_TG.Location = new System.Drawing.Point(3, 7);
            this.m_rdbFYPGSJ_TG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFYPGSJ_TG.Name = "m_rdbFYPGSJ_TG";
            this.m_rdbFYPGSJ_TG.Size = new System.Drawing.Size(54, 24);
            this.m_rdbFYPGSJ_TG.TabIndex = 0;
            this.m_rdbFYPGSJ_TG.TabStop = true;
            this.m_rdbFYPGSJ_TG.Text = "通过";
            this.m_rdbFYPGSJ_TG.UseVisualStyleBackColor = true;
            // 
            // m_pnlFYPGXW
            // 
            this.m_pnlFYPGXW.Controls.Add(this.m_rdbFYPGXW_WTG);
            this.m_pnlFYPGXW.Controls.Add(this.m_rdbFYPGXW_TG);
            this.m_pnlFYPGXW.Location = new System.Drawing.Point(119, 44);
            this.m_pnlFYPGXW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlFYPGXW.Name = "m_pnlFYPGXW";
            this.m_pnlFYPGXW.Size = new System.Drawing.Size(168, 39);
            this.m_pnlFYPGXW.TabIndex = 129;
            // 
            // m_rdbFYPGXW_WTG
            // 
            this.m_rdbFYPGXW_WTG.AutoSize = true;
            this.m_rdbFYPGXW_WTG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFYPGXW_WTG.Location = new System.Drawing.Point(79, 7);
            this.m_rdbFYPGXW_WTG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFYPGXW_WTG.Name = "m_rdbFYPGXW_WTG";
            this.m_rdbFYPGXW_WTG.Size = new System.Drawing.Size(68, 24);
            this.m_rdbFYPGXW_WTG.TabIndex = 1;
            this.m_rdbFYPGXW_WTG.TabStop = true;
            this.m_rdbFYPGXW_WTG.Text = "未通过";
            this.m_rdbFYPGXW_WTG.UseVisualStyleBackColor = true;
            // 
            // m_rdbFYPGXW_TG
            // 
            this.m_rdbFYPGXW_TG.AutoSize = true;
            this.m_rdbFYPGXW_TG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFYPGXW_TG.Location = new System.Drawing.Point(3, 7);
            this.m_rdbFYPGXW_TG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFYPGXW_TG.Name = "m_rdbFYPGXW_TG";
            this.m_rdbFYPGXW_TG.Size = new System.Drawing.Size(54, 24);
            this.m_rdbFYPGXW_TG.TabIndex = 0;
            this.m_rdbFYPGXW_TG.TabStop = true;
            this.m_rdbFYPGXW_TG.Text = "通过";
            this.m_rdbFYPGXW_TG.UseVisualStyleBackColor = true;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(13, 162);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(51, 20);
            this.label72.TabIndex = 203;
            this.label72.Text = "过敏史";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(13, 86);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(107, 20);
            this.label68.TabIndex = 201;
            this.label68.Text = "幼儿期患病情况";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(321, 53);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(103, 20);
            this.label67.TabIndex = 199;
            this.label67.Text = "发育评估(社交)";
            // 
            // m_txtETJKJC_JSQM
            // 
            this.m_txtETJKJC_JSQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByContains;
            this.m_txtETJKJC_JSQM.Location = new System.Drawing.Point(473, 409);
            this.m_txtETJKJC_JSQM.m_blnFocuseShow = true;
            this.m_txtETJKJC_JSQM.m_blnIsReGetData = false;
            this.m_txtETJKJC_JSQM.m_blnPagination = true;
            this.m_txtETJKJC_JSQM.m_BlnSendTabSelectOK = true;
            this.m_txtETJKJC_JSQM.m_dtbDataSourse = null;
            this.m_txtETJKJC_JSQM.m_intDelayTime = 100;
            this.m_txtETJKJC_JSQM.m_intPageRows = 10;
            this.m_txtETJKJC_JSQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Top;
            this.m_txtETJKJC_JSQM.m_listViewSize = new System.Drawing.Point(250, 180);
            this.m_txtETJKJC_JSQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtETJKJC_JSQM.m_strSaveField = "empid_chr";
            this.m_txtETJKJC_JSQM.m_strShowField = "lastname_vchr";
            this.m_txtETJKJC_JSQM.m_strSQL = null;
            this.m_txtETJKJC_JSQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtETJKJC_JSQM.MaxLength = 15;
            this.m_txtETJKJC_JSQM.Name = "m_txtETJKJC_JSQM";
            this.m_txtETJKJC_JSQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtETJKJC_JSQM.Size = new System.Drawing.Size(166, 26);
            this.m_txtETJKJC_JSQM.TabIndex = 224;
            this.m_txtETJKJC_JSQM.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctorSign_GetListDataSource);
            // 
            // m_lsvRecodDoc
            // 
            this.m_lsvRecodDoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvRecodDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.ByContains;
            this.m_lsvRecodDoc.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_lsvRecodDoc.Location = new System.Drawing.Point(473, 372);
            this.m_lsvRecodDoc.m_blnFocuseShow = true;
        }
    }
}

#pragma warning restore 1591
