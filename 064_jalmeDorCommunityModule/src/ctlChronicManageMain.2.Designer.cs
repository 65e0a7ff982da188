namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void InitializeComponentPart5()
        {
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(61, 20);
            this.label31.TabIndex = 103;
            this.label31.Text = "mmHg/";
            // 
            // m_txtJC_DBP
            // 
            this.m_txtJC_DBP.AccessibleDescription = "";
            this.m_txtJC_DBP.BorderColor = System.Drawing.Color.Silver;
            this.m_txtJC_DBP.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtJC_DBP.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtJC_DBP.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtJC_DBP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtJC_DBP.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtJC_DBP.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtJC_DBP.ListBackColor = System.Drawing.Color.White;
            this.m_txtJC_DBP.ListForeColor = System.Drawing.Color.Black;
            this.m_txtJC_DBP.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtJC_DBP.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtJC_DBP.Location = new System.Drawing.Point(249, 248);
            this.m_txtJC_DBP.m_BlnEnableItemEventMenu = true;
            this.m_txtJC_DBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtJC_DBP.MaxLength = 32767;
            this.m_txtJC_DBP.Name = "m_txtJC_DBP";
            this.m_txtJC_DBP.SelectedIndex = -1;
            this.m_txtJC_DBP.SelectedItem = null;
            this.m_txtJC_DBP.SelectionStart = 0;
            this.m_txtJC_DBP.Size = new System.Drawing.Size(64, 26);
            this.m_txtJC_DBP.TabIndex = 102;
            this.m_txtJC_DBP.TextBackColor = System.Drawing.Color.White;
            this.m_txtJC_DBP.TextForeColor = System.Drawing.Color.Black;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(85, 249);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 20);
            this.label20.TabIndex = 100;
            this.label20.Text = "血压:";
            // 
            // m_listGXYDrugUsage
            // 
            this.m_listGXYDrugUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_listGXYDrugUsage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader58,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader11});
            this.m_listGXYDrugUsage.ContextMenuStrip = this.contextMenuStrip1;
            this.m_listGXYDrugUsage.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_listGXYDrugUsage.ForeColor = System.Drawing.Color.Black;
            this.m_listGXYDrugUsage.FullRowSelect = true;
            this.m_listGXYDrugUsage.GridLines = true;
            this.m_listGXYDrugUsage.HideSelection = false;
            this.m_listGXYDrugUsage.Location = new System.Drawing.Point(89, 287);
            this.m_listGXYDrugUsage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_listGXYDrugUsage.MultiSelect = false;
            this.m_listGXYDrugUsage.Name = "m_listGXYDrugUsage";
            this.m_listGXYDrugUsage.OwnerDraw = true;
            this.m_listGXYDrugUsage.Size = new System.Drawing.Size(880, 234);
            this.m_listGXYDrugUsage.TabIndex = 196;
            this.m_listGXYDrugUsage.UseCompatibleStateImageBehavior = false;
            this.m_listGXYDrugUsage.View = System.Windows.Forms.View.Details;
            this.m_listGXYDrugUsage.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listGXYDrugUsage.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listGXYDrugUsage.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listGXYDrugUsage.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listGXYDrugUsage.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "用药时间";
            this.columnHeader58.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "药物名称";
            this.columnHeader2.Width = 170;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "用法";
            this.columnHeader3.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "次剂量";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "单位";
            this.columnHeader5.Width = 50;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "不良反应";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "频率";
            this.columnHeader9.Width = 50;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "副作用";
            this.columnHeader11.Width = 90;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiEditDrug,
            this.m_tsmiDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // m_tsmiEditDrug
            // 
            this.m_tsmiEditDrug.Name = "m_tsmiEditDrug";
            this.m_tsmiEditDrug.Size = new System.Drawing.Size(148, 22);
            this.m_tsmiEditDrug.Text = "编辑用药情况";
            this.m_tsmiEditDrug.Click += new System.EventHandler(this.m_tsmiEditDrug_Click);
            // 
            // m_tsmiDelete
            // 
            this.m_tsmiDelete.Name = "m_tsmiDelete";
            this.m_tsmiDelete.Size = new System.Drawing.Size(148, 22);
            this.m_tsmiDelete.Text = "删除";
            this.m_tsmiDelete.Click += new System.EventHandler(this.m_tsmiDelete_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel89);
            this.tabPage2.Controls.Add(this.label266);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.panel9);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.m_txtListEntryPersonGXYSF);
            this.tabPage2.Controls.Add(this.m_lbEntryPersonGXYSF);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.m_txtListDocName);
            this.tabPage2.Controls.Add(this.label54);
            this.tabPage2.Controls.Add(this.m_dtp_NextDate);
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(978, 529);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "第二页";
            // 
            // panel89
            // 
            this.panel89.Controls.Add(this.m_pnlZZMD);
            this.panel89.Controls.Add(this.panel15);
            this.panel89.Controls.Add(this.label45);
            this.panel89.Controls.Add(this.panel10);
            this.panel89.Controls.Add(this.m_pnlZZYY);
            this.panel89.Controls.Add(this.label46);
            this.panel89.Controls.Add(this.label44);
            this.panel89.Controls.Add(this.label41);
            this.panel89.Controls.Add(this.panel12);
            this.panel89.Controls.Add(this.panel11);
            this.panel89.Controls.Add(this.label43);
            this.panel89.Controls.Add(this.label42);
            this.panel89.Location = new System.Drawing.Point(90, 176);
            this.panel89.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel89.Name = "panel89";
            this.panel89.Size = new System.Drawing.Size(869, 205);
            this.panel89.TabIndex = 200;
            this.panel89.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_pnlZZMD
            // 
            this.m_pnlZZMD.Controls.Add(this.m_txtZZMD_QT);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_QT);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_ZKSF);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_HYJC);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_TZZLFA);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_YNZZ);
            this.m_pnlZZMD.Controls.Add(this.m_chkZZMD_MQZD);
            this.m_pnlZZMD.Enabled = false;
            this.m_pnlZZMD.Location = new System.Drawing.Point(130, 122);
            this.m_pnlZZMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlZZMD.Name = "m_pnlZZMD";
            this.m_pnlZZMD.Size = new System.Drawing.Size(734, 36);
            this.m_pnlZZMD.TabIndex = 6;
            // 
            // m_txtZZMD_QT
            // 
            this.m_txtZZMD_QT.AccessibleDescription = "高血压患者随访记录(第二页)>>转诊目的>>其他";
            this.m_txtZZMD_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtZZMD_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtZZMD_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtZZMD_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtZZMD_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtZZMD_QT.Enabled = false;
            this.m_txtZZMD_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZMD_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZZMD_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtZZMD_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtZZMD_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtZZMD_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtZZMD_QT.Location = new System.Drawing.Point(565, 5);
            this.m_txtZZMD_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtZZMD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZZMD_QT.MaxLength = 32767;
            this.m_txtZZMD_QT.Name = "m_txtZZMD_QT";
            this.m_txtZZMD_QT.SelectedIndex = -1;
            this.m_txtZZMD_QT.SelectedItem = null;
            this.m_txtZZMD_QT.SelectionStart = 0;
            this.m_txtZZMD_QT.Size = new System.Drawing.Size(158, 26);
            this.m_txtZZMD_QT.TabIndex = 107;
            this.m_txtZZMD_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtZZMD_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkZZMD_QT
            // 
            this.m_chkZZMD_QT.AutoSize = true;
            this.m_chkZZMD_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_QT.Location = new System.Drawing.Point(508, 6);
            this.m_chkZZMD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_QT.Name = "m_chkZZMD_QT";
            this.m_chkZZMD_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZZMD_QT.TabIndex = 5;
            this.m_chkZZMD_QT.Text = "其他";
            this.m_chkZZMD_QT.UseVisualStyleBackColor = true;
            this.m_chkZZMD_QT.CheckedChanged += new System.EventHandler(this.m_chkZZMD_QT_CheckedChanged);
            // 
            // m_chkZZMD_ZKSF
            // 
            this.m_chkZZMD_ZKSF.AutoSize = true;
            this.m_chkZZMD_ZKSF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_ZKSF.Location = new System.Drawing.Point(413, 6);
            this.m_chkZZMD_ZKSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_ZKSF.Name = "m_chkZZMD_ZKSF";
            this.m_chkZZMD_ZKSF.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZMD_ZKSF.TabIndex = 4;
            this.m_chkZZMD_ZKSF.Text = "专科随访";
            this.m_chkZZMD_ZKSF.UseVisualStyleBackColor = true;
            // 
            // m_chkZZMD_HYJC
            // 
            this.m_chkZZMD_HYJC.AutoSize = true;
            this.m_chkZZMD_HYJC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_HYJC.Location = new System.Drawing.Point(319, 6);
            this.m_chkZZMD_HYJC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_HYJC.Name = "m_chkZZMD_HYJC";
            this.m_chkZZMD_HYJC.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZMD_HYJC.TabIndex = 3;
            this.m_chkZZMD_HYJC.Text = "化验检查";
            this.m_chkZZMD_HYJC.UseVisualStyleBackColor = true;
            // 
            // m_chkZZMD_TZZLFA
            // 
            this.m_chkZZMD_TZZLFA.AutoSize = true;
            this.m_chkZZMD_TZZLFA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_TZZLFA.Location = new System.Drawing.Point(193, 6);
            this.m_chkZZMD_TZZLFA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_TZZLFA.Name = "m_chkZZMD_TZZLFA";
            this.m_chkZZMD_TZZLFA.Size = new System.Drawing.Size(109, 24);
            this.m_chkZZMD_TZZLFA.TabIndex = 2;
            this.m_chkZZMD_TZZLFA.Text = "调整治疗方案";
            this.m_chkZZMD_TZZLFA.UseVisualStyleBackColor = true;
            // 
            // m_chkZZMD_YNZZ
            // 
            this.m_chkZZMD_YNZZ.AutoSize = true;
            this.m_chkZZMD_YNZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_YNZZ.Location = new System.Drawing.Point(99, 6);
            this.m_chkZZMD_YNZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_YNZZ.Name = "m_chkZZMD_YNZZ";
            this.m_chkZZMD_YNZZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZMD_YNZZ.TabIndex = 1;
            this.m_chkZZMD_YNZZ.Text = "疑难重症";
            this.m_chkZZMD_YNZZ.UseVisualStyleBackColor = true;
            // 
            // m_chkZZMD_MQZD
            // 
            this.m_chkZZMD_MQZD.AutoSize = true;
            this.m_chkZZMD_MQZD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZMD_MQZD.Location = new System.Drawing.Point(6, 6);
            this.m_chkZZMD_MQZD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZMD_MQZD.Name = "m_chkZZMD_MQZD";
            this.m_chkZZMD_MQZD.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZMD_MQZD.TabIndex = 0;
            this.m_chkZZMD_MQZD.Text = "明确诊断";
            this.m_chkZZMD_MQZD.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_rdbJSGL_BJS);
            this.panel15.Controls.Add(this.m_rdbJSGL_MQ);
            this.panel15.Controls.Add(this.m_rdbJSGL_WQ);
            this.panel15.Location = new System.Drawing.Point(115, 162);
            this.panel15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(288, 36);
            this.panel15.TabIndex = 7;
            // 
            // m_rdbJSGL_BJS
            // 
            this.m_rdbJSGL_BJS.AutoSize = true;
            this.m_rdbJSGL_BJS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJSGL_BJS.Location = new System.Drawing.Point(194, 6);
            this.m_rdbJSGL_BJS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJSGL_BJS.Name = "m_rdbJSGL_BJS";
            this.m_rdbJSGL_BJS.Size = new System.Drawing.Size(68, 24);
            this.m_rdbJSGL_BJS.TabIndex = 2;
            this.m_rdbJSGL_BJS.TabStop = true;
            this.m_rdbJSGL_BJS.Text = "不接受";
            this.m_rdbJSGL_BJS.UseVisualStyleBackColor = true;
            // 
            // m_rdbJSGL_MQ
            // 
            this.m_rdbJSGL_MQ.AutoSize = true;
            this.m_rdbJSGL_MQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJSGL_MQ.Location = new System.Drawing.Point(99, 6);
            this.m_rdbJSGL_MQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJSGL_MQ.Name = "m_rdbJSGL_MQ";
            this.m_rdbJSGL_MQ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJSGL_MQ.TabIndex = 1;
            this.m_rdbJSGL_MQ.TabStop = true;
            this.m_rdbJSGL_MQ.Text = "勉强接受";
            this.m_rdbJSGL_MQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbJSGL_WQ
            // 
            this.m_rdbJSGL_WQ.AutoSize = true;
            this.m_rdbJSGL_WQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJSGL_WQ.Location = new System.Drawing.Point(5, 6);
            this.m_rdbJSGL_WQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJSGL_WQ.Name = "m_rdbJSGL_WQ";
            this.m_rdbJSGL_WQ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJSGL_WQ.TabIndex = 0;
            this.m_rdbJSGL_WQ.TabStop = true;
            this.m_rdbJSGL_WQ.Text = "完全接受";
            this.m_rdbJSGL_WQ.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(56, 130);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(68, 20);
            this.label45.TabIndex = 4;
            this.label45.Text = "转诊目的:";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_chkYSJY_XYKZ);
            this.panel10.Controls.Add(this.m_chkYSJY_SSHTLHD);
            this.panel10.Controls.Add(this.m_chkYSJY_YWZL);
            this.panel10.Location = new System.Drawing.Point(17, 4);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(509, 37);
            this.panel10.TabIndex = 1;
            // 
            // m_chkYSJY_XYKZ
            // 
            this.m_chkYSJY_XYKZ.AutoSize = true;
            this.m_chkYSJY_XYKZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSJY_XYKZ.Location = new System.Drawing.Point(272, 6);
            this.m_chkYSJY_XYKZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYSJY_XYKZ.Name = "m_chkYSJY_XYKZ";
            this.m_chkYSJY_XYKZ.Size = new System.Drawing.Size(89, 24);
            this.m_chkYSJY_XYKZ.TabIndex = 2;
            this.m_chkYSJY_XYKZ.Text = "3血压控制";
            this.m_chkYSJY_XYKZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYSJY_SSHTLHD
            // 
            this.m_chkYSJY_SSHTLHD.AutoSize = true;
            this.m_chkYSJY_SSHTLHD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSJY_SSHTLHD.Location = new System.Drawing.Point(113, 6);
            this.m_chkYSJY_SSHTLHD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYSJY_SSHTLHD.Name = "m_chkYSJY_SSHTLHD";
            this.m_chkYSJY_SSHTLHD.Size = new System.Drawing.Size(131, 24);
            this.m_chkYSJY_SSHTLHD.TabIndex = 1;
            this.m_chkYSJY_SSHTLHD.Text = "2膳食和体力活动";
            this.m_chkYSJY_SSHTLHD.UseVisualStyleBackColor = true;
            // 
            // m_chkYSJY_YWZL
            // 
            this.m_chkYSJY_YWZL.AutoSize = true;
            this.m_chkYSJY_YWZL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYSJY_YWZL.Location = new System.Drawing.Point(2, 6);
            this.m_chkYSJY_YWZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkYSJY_YWZL.Name = "m_chkYSJY_YWZL";
            this.m_chkYSJY_YWZL.Size = new System.Drawing.Size(89, 24);
            this.m_chkYSJY_YWZL.TabIndex = 0;
            this.m_chkYSJY_YWZL.Text = "1药物治疗";
            this.m_chkYSJY_YWZL.UseVisualStyleBackColor = true;
            // 
            // m_pnlZZYY
            // 
            this.m_pnlZZYY.Controls.Add(this.m_chkZZYY_HZYQ);
            this.m_pnlZZYY.Controls.Add(this.m_chkZZYY_FHTJ);
            this.m_pnlZZYY.Enabled = false;
            this.m_pnlZZYY.Location = new System.Drawing.Point(381, 83);
            this.m_pnlZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlZZYY.Name = "m_pnlZZYY";
            this.m_pnlZZYY.Size = new System.Drawing.Size(251, 36);
            this.m_pnlZZYY.TabIndex = 5;
            // 
            // m_chkZZYY_HZYQ
            // 
            this.m_chkZZYY_HZYQ.AutoSize = true;
            this.m_chkZZYY_HZYQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZYY_HZYQ.Location = new System.Drawing.Point(141, 6);
            this.m_chkZZYY_HZYQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZYY_HZYQ.Name = "m_chkZZYY_HZYQ";
            this.m_chkZZYY_HZYQ.Size = new System.Drawing.Size(81, 24);
            this.m_chkZZYY_HZYQ.TabIndex = 1;
            this.m_chkZZYY_HZYQ.Text = "患者要求";
            this.m_chkZZYY_HZYQ.UseVisualStyleBackColor = true;
            // 
            // m_chkZZYY_FHTJ
            // 
            this.m_chkZZYY_FHTJ.AutoSize = true;
            this.m_chkZZYY_FHTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZZYY_FHTJ.Location = new System.Drawing.Point(6, 6);
            this.m_chkZZYY_FHTJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZZYY_FHTJ.Name = "m_chkZZYY_FHTJ";
            this.m_chkZZYY_FHTJ.Size = new System.Drawing.Size(109, 24);
            this.m_chkZZYY_FHTJ.TabIndex = 0;
            this.m_chkZZYY_FHTJ.Text = "符合转诊条件";
            this.m_chkZZYY_FHTJ.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(11, 170);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(96, 20);
            this.label46.TabIndex = 6;
            this.label46.Text = "接受管理程度:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(306, 92);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(68, 20);
            this.label44.TabIndex = 2;
            this.label44.Text = "转诊原因:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(13, 52);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 20);
            this.label41.TabIndex = 2;
            this.label41.Text = "4建议检查项目:";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_rdbZZ_F);
            this.panel12.Controls.Add(this.m_rdbZZ_S);
            this.panel12.Location = new System.Drawing.Point(164, 83);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(127, 36);
            this.panel12.TabIndex = 4;
            // 
            // m_rdbZZ_F
            // 
            this.m_rdbZZ_F.AutoSize = true;
            this.m_rdbZZ_F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_F.Location = new System.Drawing.Point(58, 6);
            this.m_rdbZZ_F.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_F.Name = "m_rdbZZ_F";
            this.m_rdbZZ_F.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_F.TabIndex = 1;
            this.m_rdbZZ_F.TabStop = true;
            this.m_rdbZZ_F.Text = "否";
            this.m_rdbZZ_F.UseVisualStyleBackColor = true;
            // 
            // m_rdbZZ_S
            // 
            this.m_rdbZZ_S.AutoSize = true;
            this.m_rdbZZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZZ_S.Location = new System.Drawing.Point(5, 6);
            this.m_rdbZZ_S.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZZ_S.Name = "m_rdbZZ_S";
            this.m_rdbZZ_S.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZZ_S.TabIndex = 0;
            this.m_rdbZZ_S.TabStop = true;
            this.m_rdbZZ_S.Text = "是";
            this.m_rdbZZ_S.UseVisualStyleBackColor = true;
            this.m_rdbZZ_S.CheckedChanged += new System.EventHandler(this.m_rdbZZ_S_CheckedChanged);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_chkJJXM_LDC);
            this.panel11.Controls.Add(this.m_chkJJXM_HDC);
            this.panel11.Controls.Add(this.m_chkJJXM_SYGZ);
            this.panel11.Controls.Add(this.m_chkJJXM_ZDGC);
            this.panel11.Location = new System.Drawing.Point(126, 44);
            this.panel11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(570, 37);
            this.panel11.TabIndex = 3;
            // 
            // m_chkJJXM_LDC
            // 
            this.m_chkJJXM_LDC.AutoSize = true;
            this.m_chkJJXM_LDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJJXM_LDC.Location = new System.Drawing.Point(346, 6);
            this.m_chkJJXM_LDC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJJXM_LDC.Name = "m_chkJJXM_LDC";
            this.m_chkJJXM_LDC.Size = new System.Drawing.Size(109, 24);
            this.m_chkJJXM_LDC.TabIndex = 3;
            this.m_chkJJXM_LDC.Text = "低密度脂蛋白";
            this.m_chkJJXM_LDC.UseVisualStyleBackColor = true;
            // 
            // m_chkJJXM_HDC
            // 
            this.m_chkJJXM_HDC.AutoSize = true;
            this.m_chkJJXM_HDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJJXM_HDC.Location = new System.Drawing.Point(211, 6);
            this.m_chkJJXM_HDC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJJXM_HDC.Name = "m_chkJJXM_HDC";
            this.m_chkJJXM_HDC.Size = new System.Drawing.Size(109, 24);
            this.m_chkJJXM_HDC.TabIndex = 2;
            this.m_chkJJXM_HDC.Text = "高密度脂蛋白";
            this.m_chkJJXM_HDC.UseVisualStyleBackColor = true;
            // 
            // m_chkJJXM_SYGZ
            // 
            this.m_chkJJXM_SYGZ.AutoSize = true;
            this.m_chkJJXM_SYGZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJJXM_SYGZ.Location = new System.Drawing.Point(109, 6);
            this.m_chkJJXM_SYGZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJJXM_SYGZ.Name = "m_chkJJXM_SYGZ";
            this.m_chkJJXM_SYGZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkJJXM_SYGZ.TabIndex = 1;
            this.m_chkJJXM_SYGZ.Text = "三油甘酯";
            this.m_chkJJXM_SYGZ.UseVisualStyleBackColor = true;
            // 
            // m_chkJJXM_ZDGC
            // 
            this.m_chkJJXM_ZDGC.AutoSize = true;
            this.m_chkJJXM_ZDGC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJJXM_ZDGC.Location = new System.Drawing.Point(6, 6);
            this.m_chkJJXM_ZDGC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkJJXM_ZDGC.Name = "m_chkJJXM_ZDGC";
            this.m_chkJJXM_ZDGC.Size = new System.Drawing.Size(81, 24);
            this.m_chkJJXM_ZDGC.TabIndex = 0;
            this.m_chkJJXM_ZDGC.Text = "总胆固醇";
            this.m_chkJJXM_ZDGC.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(61, 91);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(96, 20);
            this.label43.TabIndex = 0;
            this.label43.Text = "是否需要转诊:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(12, 91);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(48, 20);
            this.label42.TabIndex = 4;
            this.label42.Text = "5转诊:";
            // 
            // label266
            // 
            this.label266.AutoSize = true;
            this.label266.Location = new System.Drawing.Point(15, 179);
            this.label266.Name = "label266";
            this.label266.Size = new System.Drawing.Size(68, 40);
            this.label266.TabIndex = 1;
            this.label266.Text = "本次随访\r\n医师建议:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 100);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 40);
            this.label40.TabIndex = 1;
            this.label40.Text = "非  药  物\r\n治疗措施:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_chkFYWZL_W);
            this.panel9.Controls.Add(this.m_chkFYWZL_QT);
            this.panel9.Controls.Add(this.m_chkFYWZL_FSXQ);
            this.panel9.Controls.Add(this.m_chkFYWZL_TYYD);
            this.panel9.Controls.Add(this.m_chkFYWZL_JQTZ);
            this.panel9.Controls.Add(this.m_chkFYWZL_JSZF);
            this.panel9.Controls.Add(this.m_chkFYWZL_JJ);
            this.panel9.Controls.Add(this.m_chkFYWZL_JY);
            this.panel9.Controls.Add(this.m_chkFYWZL_XY);
            this.panel9.Location = new System.Drawing.Point(90, 97);
            this.panel9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(869, 72);
            this.panel9.TabIndex = 3;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_chkFYWZL_W
            // 
            this.m_chkFYWZL_W.AutoSize = true;
            this.m_chkFYWZL_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_W.Location = new System.Drawing.Point(231, 37);
            this.m_chkFYWZL_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_W.Name = "m_chkFYWZL_W";
            this.m_chkFYWZL_W.Size = new System.Drawing.Size(109, 24);
            this.m_chkFYWZL_W.TabIndex = 8;
            this.m_chkFYWZL_W.Text = "以上情况全无";
            this.m_chkFYWZL_W.UseVisualStyleBackColor = true;
            this.m_chkFYWZL_W.CheckedChanged += new System.EventHandler(this.m_chkFYWZL_W_CheckedChanged);
            // 
            // m_chkFYWZL_QT
            // 
            this.m_chkFYWZL_QT.AutoSize = true;
            this.m_chkFYWZL_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_QT.Location = new System.Drawing.Point(118, 37);
            this.m_chkFYWZL_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_QT.Name = "m_chkFYWZL_QT";
            this.m_chkFYWZL_QT.Size = new System.Drawing.Size(81, 24);
            this.m_chkFYWZL_QT.TabIndex = 7;
            this.m_chkFYWZL_QT.Text = "其他措施";
            this.m_chkFYWZL_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_FSXQ
            // 
            this.m_chkFYWZL_FSXQ.AutoSize = true;
            this.m_chkFYWZL_FSXQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_FSXQ.Location = new System.Drawing.Point(5, 37);
            this.m_chkFYWZL_FSXQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_FSXQ.Name = "m_chkFYWZL_FSXQ";
            this.m_chkFYWZL_FSXQ.Size = new System.Drawing.Size(81, 24);
            this.m_chkFYWZL_FSXQ.TabIndex = 6;
            this.m_chkFYWZL_FSXQ.Text = "放松心情";
            this.m_chkFYWZL_FSXQ.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_TYYD
            // 
            this.m_chkFYWZL_TYYD.AutoSize = true;
            this.m_chkFYWZL_TYYD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_TYYD.Location = new System.Drawing.Point(680, 6);
            this.m_chkFYWZL_TYYD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_TYYD.Name = "m_chkFYWZL_TYYD";
            this.m_chkFYWZL_TYYD.Size = new System.Drawing.Size(123, 24);
            this.m_chkFYWZL_TYYD.TabIndex = 5;
            this.m_chkFYWZL_TYYD.Text = "有规则体育运动";
            this.m_chkFYWZL_TYYD.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_JQTZ
            // 
            this.m_chkFYWZL_JQTZ.AutoSize = true;
            this.m_chkFYWZL_JQTZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_JQTZ.Location = new System.Drawing.Point(574, 6);
            this.m_chkFYWZL_JQTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_JQTZ.Name = "m_chkFYWZL_JQTZ";
            this.m_chkFYWZL_JQTZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkFYWZL_JQTZ.TabIndex = 4;
            this.m_chkFYWZL_JQTZ.Text = "减轻体重";
            this.m_chkFYWZL_JQTZ.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_JSZF
            // 
            this.m_chkFYWZL_JSZF.AutoSize = true;
            this.m_chkFYWZL_JSZF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_JSZF.Location = new System.Drawing.Point(435, 6);
            this.m_chkFYWZL_JSZF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_JSZF.Name = "m_chkFYWZL_JSZF";
            this.m_chkFYWZL_JSZF.Size = new System.Drawing.Size(109, 24);
            this.m_chkFYWZL_JSZF.TabIndex = 3;
            this.m_chkFYWZL_JSZF.Text = "减少膳食脂肪";
            this.m_chkFYWZL_JSZF.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_JJ
            // 
            this.m_chkFYWZL_JJ.AutoSize = true;
            this.m_chkFYWZL_JJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_JJ.Location = new System.Drawing.Point(249, 6);
            this.m_chkFYWZL_JJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_JJ.Name = "m_chkFYWZL_JJ";
            this.m_chkFYWZL_JJ.Size = new System.Drawing.Size(151, 24);
            this.m_chkFYWZL_JJ.TabIndex = 2;
            this.m_chkFYWZL_JJ.Text = "减少饮酒量或者戒酒";
            this.m_chkFYWZL_JJ.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_JY
            // 
            this.m_chkFYWZL_JY.AutoSize = true;
            this.m_chkFYWZL_JY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_JY.Location = new System.Drawing.Point(79, 6);
            this.m_chkFYWZL_JY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_JY.Name = "m_chkFYWZL_JY";
            this.m_chkFYWZL_JY.Size = new System.Drawing.Size(137, 24);
            this.m_chkFYWZL_JY.TabIndex = 1;
            this.m_chkFYWZL_JY.Text = "减少吸烟量或戒烟";
            this.m_chkFYWZL_JY.UseVisualStyleBackColor = true;
            // 
            // m_chkFYWZL_XY
            // 
            this.m_chkFYWZL_XY.AutoSize = true;
            this.m_chkFYWZL_XY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkFYWZL_XY.Location = new System.Drawing.Point(5, 6);
            this.m_chkFYWZL_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkFYWZL_XY.Name = "m_chkFYWZL_XY";
            this.m_chkFYWZL_XY.Size = new System.Drawing.Size(53, 24);
            this.m_chkFYWZL_XY.TabIndex = 0;
            this.m_chkFYWZL_XY.Text = "限盐";
            this.m_chkFYWZL_XY.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(16, 14);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(68, 20);
            this.label39.TabIndex = 3;
            this.label39.Text = "服药情况:";
            // 
            // m_txtListEntryPersonGXYSF
            // 
            this.m_txtListEntryPersonGXYSF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonGXYSF.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LeftMatching;
            this.m_txtListEntryPersonGXYSF.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonGXYSF.Location = new System.Drawing.Point(747, 399);
            this.m_txtListEntryPersonGXYSF.m_blnFocuseShow = true;
            this.m_txtListEntryPersonGXYSF.m_blnIsReGetData = false;
            this.m_txtListEntryPersonGXYSF.m_blnPagination = true;
            this.m_txtListEntryPersonGXYSF.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonGXYSF.m_dtbDataSourse = null;
            this.m_txtListEntryPersonGXYSF.m_intDelayTime = 100;
            this.m_txtListEntryPersonGXYSF.m_intPageRows = 10;
            this.m_txtListEntryPersonGXYSF.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtListEntryPersonGXYSF.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListEntryPersonGXYSF.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPersonGXYSF.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonGXYSF.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonGXYSF.m_strSQL = null;
            this.m_txtListEntryPersonGXYSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonGXYSF.Name = "m_txtListEntryPersonGXYSF";
            this.m_txtListEntryPersonGXYSF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListEntryPersonGXYSF.Size = new System.Drawing.Size(159, 23);
            this.m_txtListEntryPersonGXYSF.TabIndex = 220;
            this.m_txtListEntryPersonGXYSF.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            // 
            // m_lbEntryPersonGXYSF
            // 
            this.m_lbEntryPersonGXYSF.AutoSize = true;
            this.m_lbEntryPersonGXYSF.Location = new System.Drawing.Point(681, 401);
            this.m_lbEntryPersonGXYSF.Name = "m_lbEntryPersonGXYSF";
            this.m_lbEntryPersonGXYSF.Size = new System.Drawing.Size(60, 20);
            this.m_lbEntryPersonGXYSF.TabIndex = 198;
            this.m_lbEntryPersonGXYSF.Text = "*录入人:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel106);
            this.panel7.Controls.Add(this.m_pnlFYQK_BGZ);
            this.panel7.Controls.Add(this.label38);
            this.panel7.Location = new System.Drawing.Point(90, 11);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(869, 79);
            this.panel7.TabIndex = 0;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // panel106
            // 
            this.panel106.Controls.Add(this.m_rdbFY_GZFY);
            this.panel106.Controls.Add(this.m_rdbFY_BFY);
            this.panel106.Controls.Add(this.m_rdbFY_BGZFY);
            this.panel106.Location = new System.Drawing.Point(2, 1);
            this.panel106.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel106.Name = "panel106";
            this.panel106.Size = new System.Drawing.Size(339, 34);
            this.panel106.TabIndex = 6;
            // 
            // m_rdbFY_GZFY
            // 
            this.m_rdbFY_GZFY.AutoSize = true;
            this.m_rdbFY_GZFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFY_GZFY.Location = new System.Drawing.Point(3, 6);
            this.m_rdbFY_GZFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFY_GZFY.Name = "m_rdbFY_GZFY";
            this.m_rdbFY_GZFY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbFY_GZFY.TabIndex = 3;
            this.m_rdbFY_GZFY.TabStop = true;
            this.m_rdbFY_GZFY.Text = "规则服药";
            this.m_rdbFY_GZFY.UseVisualStyleBackColor = true;
            // 
            // m_rdbFY_BFY
            // 
            this.m_rdbFY_BFY.AutoSize = true;
            this.m_rdbFY_BFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFY_BFY.Location = new System.Drawing.Point(209, 6);
            this.m_rdbFY_BFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFY_BFY.Name = "m_rdbFY_BFY";
            this.m_rdbFY_BFY.Size = new System.Drawing.Size(68, 24);
            this.m_rdbFY_BFY.TabIndex = 5;
            this.m_rdbFY_BFY.TabStop = true;
            this.m_rdbFY_BFY.Text = "不服药";
            this.m_rdbFY_BFY.UseVisualStyleBackColor = true;
            // 
            // m_rdbFY_BGZFY
            // 
            this.m_rdbFY_BGZFY.AutoSize = true;
            this.m_rdbFY_BGZFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbFY_BGZFY.Location = new System.Drawing.Point(98, 6);
            this.m_rdbFY_BGZFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbFY_BGZFY.Name = "m_rdbFY_BGZFY";
            this.m_rdbFY_BGZFY.Size = new System.Drawing.Size(96, 24);
            this.m_rdbFY_BGZFY.TabIndex = 4;
            this.m_rdbFY_BGZFY.TabStop = true;
            this.m_rdbFY_BGZFY.Text = "不规则服药";
            this.m_rdbFY_BGZFY.UseVisualStyleBackColor = true;
            this.m_rdbFY_BGZFY.CheckedChanged += new System.EventHandler(this.m_rdbFY_BGZFY_CheckedChanged);
            // 
            // m_pnlFYQK_BGZ
            // 
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_txtBGZFY_QT);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_QT);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_BXY);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_PYBFB);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_BLFY);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_WJ);
            this.m_pnlFYQK_BGZ.Controls.Add(this.m_chkBGZFY_JJYY);
            this.m_pnlFYQK_BGZ.Enabled = false;
            this.m_pnlFYQK_BGZ.Location = new System.Drawing.Point(131, 33);
            this.m_pnlFYQK_BGZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlFYQK_BGZ.Name = "m_pnlFYQK_BGZ";
            this.m_pnlFYQK_BGZ.Size = new System.Drawing.Size(729, 41);
            this.m_pnlFYQK_BGZ.TabIndex = 2;
            // 
            // m_txtBGZFY_QT
            // 
            this.m_txtBGZFY_QT.AccessibleDescription = "高血压患者随访记录(第二页)>>不规则服药>>其他";
            this.m_txtBGZFY_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtBGZFY_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtBGZFY_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtBGZFY_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtBGZFY_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtBGZFY_QT.Enabled = false;
            this.m_txtBGZFY_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBGZFY_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBGZFY_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtBGZFY_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtBGZFY_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtBGZFY_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtBGZFY_QT.Location = new System.Drawing.Point(599, 9);
            this.m_txtBGZFY_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtBGZFY_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBGZFY_QT.MaxLength = 32767;
            this.m_txtBGZFY_QT.Name = "m_txtBGZFY_QT";
            this.m_txtBGZFY_QT.SelectedIndex = -1;
            this.m_txtBGZFY_QT.SelectedItem = null;
            this.m_txtBGZFY_QT.SelectionStart = 0;
            this.m_txtBGZFY_QT.Size = new System.Drawing.Size(127, 26);
            this.m_txtBGZFY_QT.TabIndex = 107;
            this.m_txtBGZFY_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtBGZFY_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkBGZFY_QT
            // 
            this.m_chkBGZFY_QT.AutoSize = true;
            this.m_chkBGZFY_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_QT.Location = new System.Drawing.Point(538, 10);
            this.m_chkBGZFY_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_QT.Name = "m_chkBGZFY_QT";
            this.m_chkBGZFY_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkBGZFY_QT.TabIndex = 5;
            this.m_chkBGZFY_QT.Text = "其他";
            this.m_chkBGZFY_QT.UseVisualStyleBackColor = true;
            this.m_chkBGZFY_QT.CheckedChanged += new System.EventHandler(this.m_chkBGZFY_QT_CheckedChanged);
            // 
            // m_chkBGZFY_BXY
            // 
            this.m_chkBGZFY_BXY.AutoSize = true;
            this.m_chkBGZFY_BXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_BXY.Location = new System.Drawing.Point(390, 10);
            this.m_chkBGZFY_BXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_BXY.Name = "m_chkBGZFY_BXY";
            this.m_chkBGZFY_BXY.Size = new System.Drawing.Size(123, 24);
            this.m_chkBGZFY_BXY.TabIndex = 4;
            this.m_chkBGZFY_BXY.Text = "不需要药物治疗";
            this.m_chkBGZFY_BXY.UseVisualStyleBackColor = true;
            // 
            // m_chkBGZFY_PYBFB
            // 
            this.m_chkBGZFY_PYBFB.AutoSize = true;
            this.m_chkBGZFY_PYBFB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_PYBFB.Location = new System.Drawing.Point(273, 10);
            this.m_chkBGZFY_PYBFB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_PYBFB.Name = "m_chkBGZFY_PYBFB";
            this.m_chkBGZFY_PYBFB.Size = new System.Drawing.Size(95, 24);
            this.m_chkBGZFY_PYBFB.TabIndex = 3;
            this.m_chkBGZFY_PYBFB.Text = "配药不方便";
            this.m_chkBGZFY_PYBFB.UseVisualStyleBackColor = true;
            // 
            // m_chkBGZFY_BLFY
            // 
            this.m_chkBGZFY_BLFY.AutoSize = true;
            this.m_chkBGZFY_BLFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_BLFY.Location = new System.Drawing.Point(173, 10);
            this.m_chkBGZFY_BLFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_BLFY.Name = "m_chkBGZFY_BLFY";
            this.m_chkBGZFY_BLFY.Size = new System.Drawing.Size(81, 24);
            this.m_chkBGZFY_BLFY.TabIndex = 2;
            this.m_chkBGZFY_BLFY.Text = "不良反应";
            this.m_chkBGZFY_BLFY.UseVisualStyleBackColor = true;
            // 
            // m_chkBGZFY_WJ
            // 
            this.m_chkBGZFY_WJ.AutoSize = true;
            this.m_chkBGZFY_WJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_WJ.Location = new System.Drawing.Point(104, 10);
            this.m_chkBGZFY_WJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_WJ.Name = "m_chkBGZFY_WJ";
            this.m_chkBGZFY_WJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkBGZFY_WJ.TabIndex = 1;
            this.m_chkBGZFY_WJ.Text = "忘记";
            this.m_chkBGZFY_WJ.UseVisualStyleBackColor = true;
            // 
            // m_chkBGZFY_JJYY
            // 
            this.m_chkBGZFY_JJYY.AutoSize = true;
            this.m_chkBGZFY_JJYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBGZFY_JJYY.Location = new System.Drawing.Point(3, 10);
            this.m_chkBGZFY_JJYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkBGZFY_JJYY.Name = "m_chkBGZFY_JJYY";
            this.m_chkBGZFY_JJYY.Size = new System.Drawing.Size(81, 24);
            this.m_chkBGZFY_JJYY.TabIndex = 0;
            this.m_chkBGZFY_JJYY.Text = "经济原因";
            this.m_chkBGZFY_JJYY.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(5, 46);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 20);
            this.label38.TabIndex = 1;
            this.label38.Text = "不规则服药原因:";
            // 
            // m_txtListDocName
            // 
            this.m_txtListDocName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListDocName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.LeftMatching;
            this.m_txtListDocName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListDocName.Location = new System.Drawing.Point(459, 399);
            this.m_txtListDocName.m_blnFocuseShow = true;
            this.m_txtListDocName.m_blnIsReGetData = false;
            this.m_txtListDocName.m_blnPagination = true;
            this.m_txtListDocName.m_BlnSendTabSelectOK = true;
            this.m_txtListDocName.m_dtbDataSourse = null;
            this.m_txtListDocName.m_intDelayTime = 100;
            this.m_txtListDocName.m_intPageRows = 10;
            this.m_txtListDocName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtListDocName.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListDocName.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListDocName.m_strSaveField = "empid_chr";
            this.m_txtListDocName.m_strShowField = "lastname_vchr";
            this.m_txtListDocName.m_strSQL = null;
            this.m_txtListDocName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDocName.Name = "m_txtListDocName";
            this.m_txtListDocName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListDocName.Size = new System.Drawing.Size(159, 23);
            this.m_txtListDocName.TabIndex = 210;
            this.m_txtListDocName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(352, 400);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(102, 20);
            this.label54.TabIndex = 196;
            this.label54.Text = "*随访医生签名:";
            // 
            // m_dtp_NextDate
            // 
            this.m_dtp_NextDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtp_NextDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtp_NextDate.Location = new System.Drawing.Point(140, 398);
            this.m_dtp_NextDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateEastern;
            this.m_dtp_NextDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtp_NextDate.Mask = "0000年90月90日";
            this.m_dtp_NextDate.Name = "m_dtp_NextDate";
            this.m_dtp_NextDate.Size = new System.Drawing.Size(148, 26);
            this.m_dtp_NextDate.TabIndex = 205;
            this.m_dtp_NextDate.ValidatingType = typeof(System.DateTime);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(30, 401);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(102, 20);
            this.label53.TabIndex = 194;
            this.label53.Text = "*下次随访日期:";
            // 
            // m_tbpTNBVisitRecord
            // 
            this.m_tbpTNBVisitRecord.AutoScroll = true;
            this.m_tbpTNBVisitRecord.BackColor = System.Drawing.Color.White;
            this.m_tbpTNBVisitRecord.Controls.Add(this.tabControl2);
            this.m_tbpTNBVisitRecord.Location = new System.Drawing.Point(4, 38);
            this.m_tbpTNBVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpTNBVisitRecord.Name = "m_tbpTNBVisitRecord";
            this.m_tbpTNBVisitRecord.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpTNBVisitRecord.Size = new System.Drawing.Size(992, 243);
            this.m_tbpTNBVisitRecord.TabIndex = 5;
            this.m_tbpTNBVisitRecord.Text = "糖尿病患者随访记录";
            // 
            // tabControl2
            // 
            this.tabControl2.BackBolor = System.Drawing.Color.White;
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.ItemSize = new System.Drawing.Size(90, 25);
            this.tabControl2.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            this.tabControl2.Location = new System.Drawing.Point(3, 4);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl2.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 142, 53);
            this.tabControl2.Size = new System.Drawing.Size(986, 562);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl2.TabIndex = 1;
            this.tabControl2.UnSelectItemBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.tabControl2.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.m_lsvTNBEidtDrug);
            this.tabPage4.Controls.Add(this.panel91);
            this.tabPage4.Controls.Add(this.label56);
            this.tabPage4.Controls.Add(this.panel90);
            this.tabPage4.Controls.Add(this.panel17);
            this.tabPage4.Controls.Add(this.label268);
            this.tabPage4.Controls.Add(this.label48);
            this.tabPage4.Controls.Add(this.m_dtpTNBRecordDate);
            this.tabPage4.Controls.Add(this.label267);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.m_cboTNBHistoryRecord);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.ForeColor = System.Drawing.Color.Black;
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Size = new System.Drawing.Size(978, 529);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "第一页";
            // 
            // m_lsvTNBEidtDrug
            // 
            this.m_lsvTNBEidtDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader57,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.m_lsvTNBEidtDrug.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvTNBEidtDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvTNBEidtDrug.ForeColor = System.Drawing.Color.Black;
            this.m_lsvTNBEidtDrug.FullRowSelect = true;
            this.m_lsvTNBEidtDrug.GridLines = true;
            this.m_lsvTNBEidtDrug.HideSelection = false;
            this.m_lsvTNBEidtDrug.Location = new System.Drawing.Point(93, 367);
            this.m_lsvTNBEidtDrug.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvTNBEidtDrug.MultiSelect = false;
            this.m_lsvTNBEidtDrug.Name = "m_lsvTNBEidtDrug";
            this.m_lsvTNBEidtDrug.OwnerDraw = true;
            this.m_lsvTNBEidtDrug.Size = new System.Drawing.Size(875, 97);
            this.m_lsvTNBEidtDrug.TabIndex = 30;
            this.m_lsvTNBEidtDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvTNBEidtDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvTNBEidtDrug.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvTNBEidtDrug.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvTNBEidtDrug.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvTNBEidtDrug.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvTNBEidtDrug.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "序号";
            this.columnHeader6.Width = 45;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "用药时间";
            this.columnHeader57.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "药物名称";
            this.columnHeader7.Width = 180;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "用法";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "次剂量";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "单位";
            this.columnHeader13.Width = 50;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "总剂量";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "频率";
            this.columnHeader15.Width = 50;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "副作用";
            this.columnHeader16.Width = 98;
            // 
            // panel91
            // 
            this.panel91.Controls.Add(this.label100);
            this.panel91.Controls.Add(this.label61);
            this.panel91.Controls.Add(this.label92);
            this.panel91.Controls.Add(this.label86);
            this.panel91.Controls.Add(this.m_txtTNBJC_NXLBDB);
            this.panel91.Controls.Add(this.label64);
            this.panel91.Controls.Add(this.label101);
            this.panel91.Controls.Add(this.m_txtTNBJC_XY_SBP);
            this.panel91.Controls.Add(this.label98);
            this.panel91.Controls.Add(this.m_txtTNBJC_XY_DBP);
            this.panel91.Controls.Add(this.m_txtTNBJC_GYSZ);
            this.panel91.Controls.Add(this.label63);
            this.panel91.Controls.Add(this.label99);
            this.panel91.Controls.Add(this.label62);
            this.panel91.Controls.Add(this.label96);
            this.panel91.Controls.Add(this.m_txtTNBJC_SG);
            this.panel91.Controls.Add(this.m_txtTNBJC_GMDZDB);
            this.panel91.Controls.Add(this.label60);
            this.panel91.Controls.Add(this.label97);
            this.panel91.Controls.Add(this.label59);
            this.panel91.Controls.Add(this.label94);
            this.panel91.Controls.Add(this.m_txtTNBJC_TZ);
            this.panel91.Controls.Add(this.m_txtTNBJC_DMDZDB);
            this.panel91.Controls.Add(this.label58);
            this.panel91.Controls.Add(this.label95);
            this.panel91.Controls.Add(this.label83);
            this.panel91.Controls.Add(this.m_txtTNBJC_YW);
            this.panel91.Controls.Add(this.m_txtTNBJC_ZDGC);
            this.panel91.Controls.Add(this.label57);
            this.panel91.Controls.Add(this.label93);
            this.panel91.Controls.Add(this.label85);
            this.panel91.Controls.Add(this.label90);
            this.panel91.Controls.Add(this.m_txtTNBJC_TW);
            this.panel91.Controls.Add(this.m_txtTNBJC_THXHDB);
            this.panel91.Controls.Add(this.label84);
            this.panel91.Controls.Add(this.label91);
            this.panel91.Controls.Add(this.label87);
            this.panel91.Controls.Add(this.label88);
            this.panel91.Controls.Add(this.m_txtTNBJC_KFXT);
            this.panel91.Controls.Add(this.m_txtTNBJC_CHXT);
            this.panel91.Controls.Add(this.label89);
            this.panel91.Location = new System.Drawing.Point(93, 199);
            this.panel91.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel91.Name = "panel91";
            this.panel91.Size = new System.Drawing.Size(875, 161);
            this.panel91.TabIndex = 20;
            this.panel91.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(410, 124);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(44, 20);
            this.label100.TabIndex = 140;
            this.label100.Text = "mg/L";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 12);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(37, 20);
            this.label61.TabIndex = 105;
        }
    }
}
