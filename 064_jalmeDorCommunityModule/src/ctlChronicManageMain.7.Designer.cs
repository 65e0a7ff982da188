using jalmeDor.CommunitySystem;
using System.Collections.Generic;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void InitializeComponentPart14()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jalmeDor.CommunityModule.ctlChronicManageMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dtpTNBVisitTime.TabIndex = 0;
            this.m_dtpTNBVisitTime.ValidatingType = typeof(System.DateTime);
            this.label242.AutoSize = true;
            this.label242.Location = new System.Drawing.Point(38, 14);
            this.label242.Name = "label242";
            this.label242.Size = new System.Drawing.Size(74, 20);
            this.label242.TabIndex = 440;
            this.label242.Text = "*随访日期:";
            this.tabPage13.BackColor = System.Drawing.Color.White;
            this.tabPage13.Controls.Add(this.m_txtListTNB_FWDXQM);
            this.tabPage13.Controls.Add(this.label285);
            this.tabPage13.Controls.Add(this.label284);
            this.tabPage13.Controls.Add(this.m_txtTNB_SFYJ);
            this.tabPage13.Controls.Add(this.m_cboTNBVisitJGJKB);
            this.tabPage13.Controls.Add(this.m_listTNBVisitYYQK);
            this.tabPage13.Controls.Add(this.label245);
            this.tabPage13.Controls.Add(this.panel86);
            this.tabPage13.Controls.Add(this.panel81);
            this.tabPage13.Controls.Add(this.label244);
            this.tabPage13.Controls.Add(this.label246);
            this.tabPage13.Controls.Add(this.label257);
            this.tabPage13.Controls.Add(this.panel82);
            this.tabPage13.Controls.Add(this.panel42);
            this.tabPage13.Controls.Add(this.label247);
            this.tabPage13.Controls.Add(this.label200);
            this.tabPage13.Controls.Add(this.m_txtListTNBVisitLRR);
            this.tabPage13.Controls.Add(this.label248);
            this.tabPage13.Controls.Add(this.m_txtListTNBVisitSFYSQM);
            this.tabPage13.Controls.Add(this.label249);
            this.tabPage13.Controls.Add(this.m_dtpTNBVisitNextTime);
            this.tabPage13.Controls.Add(this.label250);
            this.tabPage13.Location = new System.Drawing.Point(4, 29);
            this.tabPage13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage13.Size = new System.Drawing.Size(976, 519);
            this.tabPage13.TabIndex = 1;
            this.tabPage13.Text = "第二页";
            this.tabPage13.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage13_Paint);
            // 
            // m_txtListTNB_FWDXQM
            // 
            this.m_txtListTNB_FWDXQM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListTNB_FWDXQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FIND_MODE_CONTAIN;
            this.m_txtListTNB_FWDXQM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListTNB_FWDXQM.Location = new System.Drawing.Point(633, 429);
            this.m_txtListTNB_FWDXQM.m_blnFocuseShow = true;
            this.m_txtListTNB_FWDXQM.m_blnIsReGetData = false;
            this.m_txtListTNB_FWDXQM.m_blnPagination = true;
            this.m_txtListTNB_FWDXQM.m_BlnSendTabSelectOK = true;
            this.m_txtListTNB_FWDXQM.m_dtbDataSourse = null;
            this.m_txtListTNB_FWDXQM.m_intDelayTime = 100;
            this.m_txtListTNB_FWDXQM.m_intPageRows = 10;
            this.m_txtListTNB_FWDXQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_LEFT;
            this.m_txtListTNB_FWDXQM.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListTNB_FWDXQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListTNB_FWDXQM.m_strSaveField = "empid_chr";
            this.m_txtListTNB_FWDXQM.m_strShowField = "lastname_vchr";
            this.m_txtListTNB_FWDXQM.m_strSQL = null;
            this.m_txtListTNB_FWDXQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListTNB_FWDXQM.Name = "m_txtListTNB_FWDXQM";
            this.m_txtListTNB_FWDXQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListTNB_FWDXQM.Size = new System.Drawing.Size(125, 23);
            this.m_txtListTNB_FWDXQM.TabIndex = 9;
            // 
            // label285
            // 
            this.label285.AutoSize = true;
            this.label285.Location = new System.Drawing.Point(532, 429);
            this.label285.Name = "label285";
            this.label285.Size = new System.Drawing.Size(96, 20);
            this.label285.TabIndex = 466;
            this.label285.Text = "服务对象签名:";
            // 
            // label284
            // 
            this.label284.AutoSize = true;
            this.label284.Location = new System.Drawing.Point(46, 332);
            this.label284.Name = "label284";
            this.label284.Size = new System.Drawing.Size(68, 20);
            this.label284.TabIndex = 464;
            this.label284.Text = "随访意见:";
            // 
            // m_txtTNB_SFYJ
            // 
            this.m_txtTNB_SFYJ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtTNB_SFYJ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtTNB_SFYJ.Location = new System.Drawing.Point(121, 330);
            this.m_txtTNB_SFYJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTNB_SFYJ.MaxLength = 200;
            this.m_txtTNB_SFYJ.Name = "m_txtTNB_SFYJ";
            this.m_txtTNB_SFYJ.Size = new System.Drawing.Size(842, 84);
            this.m_txtTNB_SFYJ.TabIndex = 6;
            this.m_txtTNB_SFYJ.Text = "";
            // 
            // m_cboTNBVisitJGJKB
            // 
            this.m_cboTNBVisitJGJKB.AccessibleDescription = "";
            this.m_cboTNBVisitJGJKB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboTNBVisitJGJKB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboTNBVisitJGJKB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTNBVisitJGJKB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTNBVisitJGJKB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTNBVisitJGJKB.Enabled = false;
            this.m_cboTNBVisitJGJKB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboTNBVisitJGJKB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboTNBVisitJGJKB.ListBackColor = System.Drawing.Color.White;
            this.m_cboTNBVisitJGJKB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTNBVisitJGJKB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTNBVisitJGJKB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTNBVisitJGJKB.Location = new System.Drawing.Point(686, 296);
            this.m_cboTNBVisitJGJKB.m_BlnEnableItemEventMenu = true;
            this.m_cboTNBVisitJGJKB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboTNBVisitJGJKB.MaxLength = 32767;
            this.m_cboTNBVisitJGJKB.Name = "m_cboTNBVisitJGJKB";
            this.m_cboTNBVisitJGJKB.SelectedIndex = -1;
            this.m_cboTNBVisitJGJKB.SelectedItem = null;
            this.m_cboTNBVisitJGJKB.SelectionStart = 0;
            this.m_cboTNBVisitJGJKB.Size = new System.Drawing.Size(278, 26);
            this.m_cboTNBVisitJGJKB.TabIndex = 5;
            this.m_cboTNBVisitJGJKB.TextBackColor = System.Drawing.Color.White;
            this.m_cboTNBVisitJGJKB.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_listTNBVisitYYQK
            // 
            this.m_listTNBVisitYYQK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader62,
            this.columnHeader53,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56});
            this.m_listTNBVisitYYQK.ContextMenuStrip = this.contextMenuStrip1;
            this.m_listTNBVisitYYQK.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_listTNBVisitYYQK.ForeColor = System.Drawing.Color.Black;
            this.m_listTNBVisitYYQK.FullRowSelect = true;
            this.m_listTNBVisitYYQK.GridLines = true;
            this.m_listTNBVisitYYQK.HideSelection = false;
            this.m_listTNBVisitYYQK.Location = new System.Drawing.Point(122, 87);
            this.m_listTNBVisitYYQK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_listTNBVisitYYQK.MultiSelect = false;
            this.m_listTNBVisitYYQK.Name = "m_listTNBVisitYYQK";
            this.m_listTNBVisitYYQK.OwnerDraw = true;
            this.m_listTNBVisitYYQK.Size = new System.Drawing.Size(841, 198);
            this.m_listTNBVisitYYQK.TabIndex = 2;
            this.m_listTNBVisitYYQK.UseCompatibleStateImageBehavior = false;
            this.m_listTNBVisitYYQK.View = System.Windows.Forms.View.Details;
            this.m_listTNBVisitYYQK.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listTNBVisitYYQK.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listTNBVisitYYQK.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listTNBVisitYYQK.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listTNBVisitYYQK.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "序号";
            this.columnHeader49.Width = 43;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "药物名称";
            this.columnHeader50.Width = 180;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "用法";
            this.columnHeader51.Width = 80;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "用量";
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "用药时间";
            this.columnHeader62.Width = 75;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "单位";
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "不良反应";
            this.columnHeader54.Width = 75;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "频率";
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "副作用";
            this.columnHeader56.Width = 169;
            // 
            // label245
            // 
            this.label245.AutoSize = true;
            this.label245.Location = new System.Drawing.Point(596, 298);
            this.label245.Name = "label245";
            this.label245.Size = new System.Drawing.Size(82, 20);
            this.label245.TabIndex = 4;
            this.label245.Text = "机构及科别:";
            // 
            // panel86
            // 
            this.panel86.Controls.Add(this.m_rdbTNBVisitDXTFYPF);
            this.panel86.Controls.Add(this.m_rdbTNBVisitDXTFYOE);
            this.panel86.Controls.Add(this.m_rdbTNBVisitDXTFYW);
            this.panel86.Location = new System.Drawing.Point(121, 8);
            this.panel86.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel86.Name = "panel86";
            this.panel86.Size = new System.Drawing.Size(229, 37);
            this.panel86.TabIndex = 0;
            this.panel86.TabStop = true;
            // 
            // m_rdbTNBVisitDXTFYPF
            // 
            this.m_rdbTNBVisitDXTFYPF.AutoSize = true;
            this.m_rdbTNBVisitDXTFYPF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitDXTFYPF.Location = new System.Drawing.Point(167, 7);
            this.m_rdbTNBVisitDXTFYPF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitDXTFYPF.Name = "m_rdbTNBVisitDXTFYPF";
            this.m_rdbTNBVisitDXTFYPF.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTNBVisitDXTFYPF.TabIndex = 2;
            this.m_rdbTNBVisitDXTFYPF.TabStop = true;
            this.m_rdbTNBVisitDXTFYPF.Text = "频繁";
            this.m_rdbTNBVisitDXTFYPF.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitDXTFYOE
            // 
            this.m_rdbTNBVisitDXTFYOE.AutoSize = true;
            this.m_rdbTNBVisitDXTFYOE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitDXTFYOE.Location = new System.Drawing.Point(79, 7);
            this.m_rdbTNBVisitDXTFYOE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitDXTFYOE.Name = "m_rdbTNBVisitDXTFYOE";
            this.m_rdbTNBVisitDXTFYOE.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTNBVisitDXTFYOE.TabIndex = 1;
            this.m_rdbTNBVisitDXTFYOE.TabStop = true;
            this.m_rdbTNBVisitDXTFYOE.Text = "偶尔";
            this.m_rdbTNBVisitDXTFYOE.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitDXTFYW
            // 
            this.m_rdbTNBVisitDXTFYW.AutoSize = true;
            this.m_rdbTNBVisitDXTFYW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitDXTFYW.Location = new System.Drawing.Point(7, 7);
            this.m_rdbTNBVisitDXTFYW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitDXTFYW.Name = "m_rdbTNBVisitDXTFYW";
            this.m_rdbTNBVisitDXTFYW.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTNBVisitDXTFYW.TabIndex = 0;
            this.m_rdbTNBVisitDXTFYW.TabStop = true;
            this.m_rdbTNBVisitDXTFYW.Text = "无";
            this.m_rdbTNBVisitDXTFYW.UseVisualStyleBackColor = true;
            // 
            // panel81
            // 
            this.panel81.Controls.Add(this.m_ckbTNBVisitZZYYHZYQ);
            this.panel81.Controls.Add(this.m_ckbTNBVisitZZYYFHZZTJ);
            this.panel81.Location = new System.Drawing.Point(335, 290);
            this.panel81.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(240, 36);
            this.panel81.TabIndex = 4;
            this.panel81.TabStop = true;
            // 
            // m_ckbTNBVisitZZYYHZYQ
            // 
            this.m_ckbTNBVisitZZYYHZYQ.AutoSize = true;
            this.m_ckbTNBVisitZZYYHZYQ.Enabled = false;
            this.m_ckbTNBVisitZZYYHZYQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbTNBVisitZZYYHZYQ.Location = new System.Drawing.Point(141, 6);
            this.m_ckbTNBVisitZZYYHZYQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbTNBVisitZZYYHZYQ.Name = "m_ckbTNBVisitZZYYHZYQ";
            this.m_ckbTNBVisitZZYYHZYQ.Size = new System.Drawing.Size(81, 24);
            this.m_ckbTNBVisitZZYYHZYQ.TabIndex = 1;
            this.m_ckbTNBVisitZZYYHZYQ.Text = "患者要求";
            this.m_ckbTNBVisitZZYYHZYQ.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZYYFHZZTJ
            // 
            this.m_ckbTNBVisitZZYYFHZZTJ.AutoSize = true;
            this.m_ckbTNBVisitZZYYFHZZTJ.Enabled = false;
            this.m_ckbTNBVisitZZYYFHZZTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ckbTNBVisitZZYYFHZZTJ.Location = new System.Drawing.Point(6, 6);
            this.m_ckbTNBVisitZZYYFHZZTJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_ckbTNBVisitZZYYFHZZTJ.Name = "m_ckbTNBVisitZZYYFHZZTJ";
            this.m_ckbTNBVisitZZYYFHZZTJ.Size = new System.Drawing.Size(109, 24);
            this.m_ckbTNBVisitZZYYFHZZTJ.TabIndex = 0;
            this.m_ckbTNBVisitZZYYFHZZTJ.Text = "符合转诊条件";
            this.m_ckbTNBVisitZZYYFHZZTJ.UseVisualStyleBackColor = true;
            // 
            // label244
            // 
            this.label244.AutoSize = true;
            this.label244.Location = new System.Drawing.Point(47, 91);
            this.label244.Name = "label244";
            this.label244.Size = new System.Drawing.Size(68, 20);
            this.label244.TabIndex = 195;
            this.label244.Text = "用药情况:";
            // 
            // label246
            // 
            this.label246.AutoSize = true;
            this.label246.Location = new System.Drawing.Point(262, 299);
            this.label246.Name = "label246";
            this.label246.Size = new System.Drawing.Size(68, 20);
            this.label246.TabIndex = 2;
            this.label246.Text = "转诊原因:";
            // 
            // label257
            // 
            this.label257.AutoSize = true;
            this.label257.Location = new System.Drawing.Point(33, 16);
            this.label257.Name = "label257";
            this.label257.Size = new System.Drawing.Size(82, 20);
            this.label257.TabIndex = 458;
            this.label257.Text = "低血糖反应:";
            // 
            // panel82
            // 
            this.panel82.Controls.Add(this.m_rdbTNBVisitSFXYZZF);
            this.panel82.Controls.Add(this.m_rdbTNBVisitSFXYZZS);
            this.panel82.Location = new System.Drawing.Point(121, 290);
            this.panel82.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel82.Name = "panel82";
            this.panel82.Size = new System.Drawing.Size(127, 36);
            this.panel82.TabIndex = 3;
            this.panel82.TabStop = true;
            // 
            // m_rdbTNBVisitSFXYZZF
            // 
            this.m_rdbTNBVisitSFXYZZF.AutoSize = true;
            this.m_rdbTNBVisitSFXYZZF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitSFXYZZF.Location = new System.Drawing.Point(60, 6);
            this.m_rdbTNBVisitSFXYZZF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitSFXYZZF.Name = "m_rdbTNBVisitSFXYZZF";
            this.m_rdbTNBVisitSFXYZZF.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTNBVisitSFXYZZF.TabIndex = 1;
            this.m_rdbTNBVisitSFXYZZF.TabStop = true;
            this.m_rdbTNBVisitSFXYZZF.Text = "否";
            this.m_rdbTNBVisitSFXYZZF.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSFXYZZS
            // 
            this.m_rdbTNBVisitSFXYZZS.AutoSize = true;
            this.m_rdbTNBVisitSFXYZZS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitSFXYZZS.Location = new System.Drawing.Point(7, 6);
            this.m_rdbTNBVisitSFXYZZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitSFXYZZS.Name = "m_rdbTNBVisitSFXYZZS";
            this.m_rdbTNBVisitSFXYZZS.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTNBVisitSFXYZZS.TabIndex = 0;
            this.m_rdbTNBVisitSFXYZZS.TabStop = true;
            this.m_rdbTNBVisitSFXYZZS.Text = "是";
            this.m_rdbTNBVisitSFXYZZS.UseVisualStyleBackColor = true;
            this.m_rdbTNBVisitSFXYZZS.CheckedChanged += new System.EventHandler(this.m_rdbTNBVisitSFXYZZS_CheckedChanged);
            // 
            // panel42
            // 
            this.panel42.Controls.Add(this.m_rdbTNBVisitCCSFFLBFZ);
            this.panel42.Controls.Add(this.m_rdbTNBVisitCCSFFLBLFY);
            this.panel42.Controls.Add(this.m_rdbTNBVisitCCSFFLKZBMY);
            this.panel42.Controls.Add(this.m_rdbTNBVisitCCSFFLKZMY);
            this.panel42.Location = new System.Drawing.Point(121, 47);
            this.panel42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(421, 37);
            this.panel42.TabIndex = 1;
            this.panel42.TabStop = true;
            // 
            // m_rdbTNBVisitCCSFFLBFZ
            // 
            this.m_rdbTNBVisitCCSFFLBFZ.AutoSize = true;
            this.m_rdbTNBVisitCCSFFLBFZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitCCSFFLBFZ.Location = new System.Drawing.Point(322, 6);
            this.m_rdbTNBVisitCCSFFLBFZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitCCSFFLBFZ.Name = "m_rdbTNBVisitCCSFFLBFZ";
            this.m_rdbTNBVisitCCSFFLBFZ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTNBVisitCCSFFLBFZ.TabIndex = 3;
            this.m_rdbTNBVisitCCSFFLBFZ.TabStop = true;
            this.m_rdbTNBVisitCCSFFLBFZ.Text = "并发症";
            this.m_rdbTNBVisitCCSFFLBFZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitCCSFFLBLFY
            // 
            this.m_rdbTNBVisitCCSFFLBLFY.AutoSize = true;
            this.m_rdbTNBVisitCCSFFLBLFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitCCSFFLBLFY.Location = new System.Drawing.Point(223, 6);
            this.m_rdbTNBVisitCCSFFLBLFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitCCSFFLBLFY.Name = "m_rdbTNBVisitCCSFFLBLFY";
            this.m_rdbTNBVisitCCSFFLBLFY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTNBVisitCCSFFLBLFY.TabIndex = 2;
            this.m_rdbTNBVisitCCSFFLBLFY.TabStop = true;
            this.m_rdbTNBVisitCCSFFLBLFY.Text = "不良反应";
            this.m_rdbTNBVisitCCSFFLBLFY.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitCCSFFLKZBMY
            // 
            this.m_rdbTNBVisitCCSFFLKZBMY.AutoSize = true;
            this.m_rdbTNBVisitCCSFFLKZBMY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitCCSFFLKZBMY.Location = new System.Drawing.Point(107, 6);
            this.m_rdbTNBVisitCCSFFLKZBMY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitCCSFFLKZBMY.Name = "m_rdbTNBVisitCCSFFLKZBMY";
            this.m_rdbTNBVisitCCSFFLKZBMY.Size = new System.Drawing.Size(96, 24);
            this.m_rdbTNBVisitCCSFFLKZBMY.TabIndex = 1;
            this.m_rdbTNBVisitCCSFFLKZBMY.TabStop = true;
            this.m_rdbTNBVisitCCSFFLKZBMY.Text = "控制不满意";
            this.m_rdbTNBVisitCCSFFLKZBMY.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitCCSFFLKZMY
            // 
            this.m_rdbTNBVisitCCSFFLKZMY.AutoSize = true;
            this.m_rdbTNBVisitCCSFFLKZMY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBVisitCCSFFLKZMY.Location = new System.Drawing.Point(8, 6);
            this.m_rdbTNBVisitCCSFFLKZMY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBVisitCCSFFLKZMY.Name = "m_rdbTNBVisitCCSFFLKZMY";
            this.m_rdbTNBVisitCCSFFLKZMY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTNBVisitCCSFFLKZMY.TabIndex = 0;
            this.m_rdbTNBVisitCCSFFLKZMY.TabStop = true;
            this.m_rdbTNBVisitCCSFFLKZMY.Text = "控制满意";
            this.m_rdbTNBVisitCCSFFLKZMY.UseVisualStyleBackColor = true;
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Location = new System.Drawing.Point(47, 298);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(68, 20);
            this.label247.TabIndex = 0;
            this.label247.Text = "转       诊:";
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Location = new System.Drawing.Point(18, 56);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(96, 20);
            this.label200.TabIndex = 456;
            this.label200.Text = "此次随访分类:";
            // 
            // m_txtListTNBVisitLRR
            // 
            this.m_txtListTNBVisitLRR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListTNBVisitLRR.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FIND_MODE_CONTAIN;
            this.m_txtListTNBVisitLRR.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListTNBVisitLRR.Location = new System.Drawing.Point(837, 428);
            this.m_txtListTNBVisitLRR.m_blnFocuseShow = true;
            this.m_txtListTNBVisitLRR.m_blnIsReGetData = false;
            this.m_txtListTNBVisitLRR.m_blnPagination = true;
            this.m_txtListTNBVisitLRR.m_BlnSendTabSelectOK = true;
            this.m_txtListTNBVisitLRR.m_dtbDataSourse = null;
            this.m_txtListTNBVisitLRR.m_intDelayTime = 100;
            this.m_txtListTNBVisitLRR.m_intPageRows = 10;
            this.m_txtListTNBVisitLRR.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_LEFT;
            this.m_txtListTNBVisitLRR.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListTNBVisitLRR.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListTNBVisitLRR.m_strSaveField = "empid_chr";
            this.m_txtListTNBVisitLRR.m_strShowField = "lastname_vchr";
            this.m_txtListTNBVisitLRR.m_strSQL = null;
            this.m_txtListTNBVisitLRR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListTNBVisitLRR.Name = "m_txtListTNBVisitLRR";
            this.m_txtListTNBVisitLRR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListTNBVisitLRR.Size = new System.Drawing.Size(125, 23);
            this.m_txtListTNBVisitLRR.TabIndex = 10;
            this.m_txtListTNBVisitLRR.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            this.m_txtListTNBVisitLRR.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtListTNBVisitLRR_Validating);
            // 
            // label248
            // 
            this.label248.AutoSize = true;
            this.label248.Location = new System.Drawing.Point(775, 429);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(60, 20);
            this.label248.TabIndex = 198;
            this.label248.Text = "*录入人:";
            // 
            // m_txtListTNBVisitSFYSQM
            // 
            this.m_txtListTNBVisitSFYSQM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListTNBVisitSFYSQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FIND_MODE_CONTAIN;
            this.m_txtListTNBVisitSFYSQM.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListTNBVisitSFYSQM.Location = new System.Drawing.Point(387, 429);
            this.m_txtListTNBVisitSFYSQM.m_blnFocuseShow = true;
            this.m_txtListTNBVisitSFYSQM.m_blnIsReGetData = false;
            this.m_txtListTNBVisitSFYSQM.m_blnPagination = true;
            this.m_txtListTNBVisitSFYSQM.m_BlnSendTabSelectOK = true;
            this.m_txtListTNBVisitSFYSQM.m_dtbDataSourse = null;
            this.m_txtListTNBVisitSFYSQM.m_intDelayTime = 100;
            this.m_txtListTNBVisitSFYSQM.m_intPageRows = 10;
            this.m_txtListTNBVisitSFYSQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_LEFT;
            this.m_txtListTNBVisitSFYSQM.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListTNBVisitSFYSQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListTNBVisitSFYSQM.m_strSaveField = "empid_chr";
            this.m_txtListTNBVisitSFYSQM.m_strShowField = "lastname_vchr";
            this.m_txtListTNBVisitSFYSQM.m_strSQL = null;
            this.m_txtListTNBVisitSFYSQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListTNBVisitSFYSQM.Name = "m_txtListTNBVisitSFYSQM";
            this.m_txtListTNBVisitSFYSQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListTNBVisitSFYSQM.Size = new System.Drawing.Size(125, 23);
            this.m_txtListTNBVisitSFYSQM.TabIndex = 8;
            this.m_txtListTNBVisitSFYSQM.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            // 
            // label249
            // 
            this.label249.AutoSize = true;
            this.label249.Location = new System.Drawing.Point(280, 429);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(102, 20);
            this.label249.TabIndex = 196;
            this.label249.Text = "*随访医生签名:";
            // 
            // m_dtpTNBVisitNextTime
            // 
            this.m_dtpTNBVisitNextTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpTNBVisitNextTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTNBVisitNextTime.Location = new System.Drawing.Point(121, 426);
            this.m_dtpTNBVisitNextTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy55nowMM55nowdd93yyyy5595;
            this.m_dtpTNBVisitNextTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpTNBVisitNextTime.Mask = "0000年90月90日";
            this.m_dtpTNBVisitNextTime.Name = "m_dtpTNBVisitNextTime";
            this.m_dtpTNBVisitNextTime.Size = new System.Drawing.Size(139, 26);
            this.m_dtpTNBVisitNextTime.TabIndex = 7;
            this.m_dtpTNBVisitNextTime.ValidatingType = typeof(System.DateTime);
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.Location = new System.Drawing.Point(14, 429);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(102, 20);
            this.label250.TabIndex = 194;
            this.label250.Text = "*下次随访日期:";
            // 
            // groupBox41
            // 
            this.groupBox41.Controls.Add(this.panel3);
            this.groupBox41.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox41.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox41.Location = new System.Drawing.Point(0, 129);
            this.groupBox41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox41.Size = new System.Drawing.Size(1000, 151);
            this.groupBox41.TabIndex = 8;
            this.groupBox41.TabStop = false;
            this.groupBox41.Text = "慢病信息";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_cmdSynDromeDel);
            this.panel3.Controls.Add(this.m_cmdSynDromeAdd);
            this.panel3.Controls.Add(this.m_dgvSyndrome);
            this.panel3.Controls.Add(this.m_txtdgvCorrelationIllness);
            this.panel3.Controls.Add(this.m_txtDgvMedication);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.m_dtpStartTime);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.m_txtChronicType);
            this.panel3.Controls.Add(this.m_txtListChronic);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 23);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(994, 124);
            this.panel3.TabIndex = 4;
            // 
            // m_cmdSynDromeDel
            // 
            this.m_cmdSynDromeDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cmdSynDromeDel.BackgroundImage")));
            this.m_cmdSynDromeDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_cmdSynDromeDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSynDromeDel.FlatAppearance.BorderSize = 0;
            this.m_cmdSynDromeDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSynDromeDel.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSynDromeDel.ForeColor = System.Drawing.Color.Red;
            this.m_cmdSynDromeDel.Location = new System.Drawing.Point(610, 67);
            this.m_cmdSynDromeDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSynDromeDel.Name = "m_cmdSynDromeDel";
            this.m_cmdSynDromeDel.Size = new System.Drawing.Size(22, 22);
            this.m_cmdSynDromeDel.TabIndex = 319;
            this.m_cmdSynDromeDel.UseVisualStyleBackColor = true;
            this.m_cmdSynDromeDel.Click += new System.EventHandler(this.m_cmdSynDromeDel_Click);
            // 
            // m_cmdSynDromeAdd
            // 
            this.m_cmdSynDromeAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cmdSynDromeAdd.BackgroundImage")));
            this.m_cmdSynDromeAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_cmdSynDromeAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSynDromeAdd.FlatAppearance.BorderSize = 0;
            this.m_cmdSynDromeAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSynDromeAdd.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSynDromeAdd.ForeColor = System.Drawing.Color.Red;
            this.m_cmdSynDromeAdd.Location = new System.Drawing.Point(609, 31);
            this.m_cmdSynDromeAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSynDromeAdd.Name = "m_cmdSynDromeAdd";
            this.m_cmdSynDromeAdd.Size = new System.Drawing.Size(22, 22);
            this.m_cmdSynDromeAdd.TabIndex = 5;
            this.m_cmdSynDromeAdd.UseVisualStyleBackColor = true;
            this.m_cmdSynDromeAdd.Click += new System.EventHandler(this.m_cmdSynDromeAdd_Click);
            // 
            // m_dgvSyndrome
            // 
            this.m_dgvSyndrome.AllowUserToAddRows = false;
            this.m_dgvSyndrome.AllowUserToDeleteRows = false;
            this.m_dgvSyndrome.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvSyndrome.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvSyndrome.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvSyndrome.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSyndrome.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colSyndrome,
            this.m_colSyndromedate,
            this.m_colSyndromeSeq,
            this.m_colSyndromeInha,
            this.m_colSyndromeChroniceID});
            this.m_dgvSyndrome.EnableHeadersVisualStyles = false;
            this.m_dgvSyndrome.Location = new System.Drawing.Point(661, 3);
            this.m_dgvSyndrome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvSyndrome.MultiSelect = false;
            this.m_dgvSyndrome.Name = "m_dgvSyndrome";
            this.m_dgvSyndrome.RowHeadersVisible = false;
            this.m_dgvSyndrome.RowTemplate.Height = 23;
            this.m_dgvSyndrome.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvSyndrome.Size = new System.Drawing.Size(322, 107);
            this.m_dgvSyndrome.TabIndex = 6;
            this.m_dgvSyndrome.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvSyndrome_CellClick);
            this.m_dgvSyndrome.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvSyndrome_DataError);
            // 
            // m_colSyndrome
            // 
            this.m_colSyndrome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colSyndrome.DataPropertyName = "syndrome_int";
            this.m_colSyndrome.HeaderText = "并发症";
            this.m_colSyndrome.Name = "m_colSyndrome";
            this.m_colSyndrome.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSyndrome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_colSyndromedate
            // 
            this.m_colSyndromedate.DataPropertyName = "syndate_dat";
            dataGridViewCellStyle2.Format = "d";
            this.m_colSyndromedate.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_colSyndromedate.HeaderText = "发生时间";
            this.m_colSyndromedate.Name = "m_colSyndromedate";
            this.m_colSyndromedate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSyndromedate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSyndromedate.strFormat = "d";
            this.m_colSyndromedate.Width = 110;
            // 
            // m_colSyndromeSeq
            // 
            this.m_colSyndromeSeq.DataPropertyName = "seqid_int";
            this.m_colSyndromeSeq.HeaderText = "Seqid";
            this.m_colSyndromeSeq.Name = "m_colSyndromeSeq";
            this.m_colSyndromeSeq.Visible = false;
            // 
            // m_colSyndromeInha
            // 
            this.m_colSyndromeInha.DataPropertyName = "inhabitantid_vchr";
            this.m_colSyndromeInha.HeaderText = "InhabitantID";
            this.m_colSyndromeInha.Name = "m_colSyndromeInha";
            this.m_colSyndromeInha.Visible = false;
            // 
            // m_colSyndromeChroniceID
            // 
            this.m_colSyndromeChroniceID.DataPropertyName = "chroniceid_int";
            this.m_colSyndromeChroniceID.HeaderText = "ChroniceID";
            this.m_colSyndromeChroniceID.Name = "m_colSyndromeChroniceID";
            this.m_colSyndromeChroniceID.Visible = false;
            // 
            // m_txtdgvCorrelationIllness
            // 
            this.m_txtdgvCorrelationIllness.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtdgvCorrelationIllness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtdgvCorrelationIllness.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtdgvCorrelationIllness.Location = new System.Drawing.Point(82, 45);
            this.m_txtdgvCorrelationIllness.m_dgvAlign = ControlLibrary.txtSearchDataGridView.enumDgvAlign.BOTTOM_LEFT;
            this.m_txtdgvCorrelationIllness.m_dgvDataSource = null;
            this.m_txtdgvCorrelationIllness.m_dgvLocation = new System.Drawing.Point(0, 0);
            this.m_txtdgvCorrelationIllness.m_dgvSize = new System.Drawing.Size(320, 200);
            this.m_txtdgvCorrelationIllness.m_intPopertyColumnIndex = 1;
            this.m_txtdgvCorrelationIllness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtdgvCorrelationIllness.Name = "m_txtdgvCorrelationIllness";
            this.m_txtdgvCorrelationIllness.ReadOnly = true;
            this.m_txtdgvCorrelationIllness.Size = new System.Drawing.Size(499, 26);
            this.m_txtdgvCorrelationIllness.TabIndex = 3;
            // 
            // m_txtDgvMedication
            // 
            this.m_txtDgvMedication.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDgvMedication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDgvMedication.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtDgvMedication.Location = new System.Drawing.Point(82, 83);
            this.m_txtDgvMedication.m_dgvAlign = ControlLibrary.txtSearchDataGridView.enumDgvAlign.BOTTOM_LEFT;
            this.m_txtDgvMedication.m_dgvDataSource = null;
            this.m_txtDgvMedication.m_dgvLocation = new System.Drawing.Point(0, 0);
            this.m_txtDgvMedication.m_dgvSize = new System.Drawing.Size(261, 200);
            this.m_txtDgvMedication.m_intPopertyColumnIndex = 1;
            this.m_txtDgvMedication.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDgvMedication.Name = "m_txtDgvMedication";
            this.m_txtDgvMedication.ReadOnly = true;
            this.m_txtDgvMedication.Size = new System.Drawing.Size(499, 26);
            this.m_txtDgvMedication.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 20);
            this.label18.TabIndex = 202;
            this.label18.Text = "常用药物";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 20);
            this.label17.TabIndex = 201;
            this.label17.Text = "相关疾病";
            // 
            // m_dtpStartTime
            // 
            this.m_dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartTime.Location = new System.Drawing.Point(455, 9);
            this.m_dtpStartTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy55nowMM55nowdd93yyyy5595;
            this.m_dtpStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartTime.Mask = "0000年90月90日";
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new System.Drawing.Size(126, 26);
            this.m_dtpStartTime.TabIndex = 2;
            this.m_dtpStartTime.ValidatingType = typeof(System.DateTime);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(416, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 20);
            this.label15.TabIndex = 197;
            this.label15.Text = "始于";
            // 
            // m_txtChronicType
            // 
            this.m_txtChronicType.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtChronicType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FIND_MODE_CONTAIN;
            this.m_txtChronicType.Location = new System.Drawing.Point(270, 9);
            this.m_txtChronicType.m_blnFocuseShow = true;
            this.m_txtChronicType.m_blnIsReGetData = false;
            this.m_txtChronicType.m_blnPagination = false;
            this.m_txtChronicType.m_BlnSendTabSelectOK = true;
            this.m_txtChronicType.m_dtbDataSourse = null;
            this.m_txtChronicType.m_intDelayTime = 100;
            this.m_txtChronicType.m_intPageRows = 10;
            this.m_txtChronicType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_RIGHT;
            this.m_txtChronicType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtChronicType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtChronicType.m_strSaveField = "dictseqid_chr";
            this.m_txtChronicType.m_strShowField = "dictname_vchr";
            this.m_txtChronicType.m_strSQL = null;
            this.m_txtChronicType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtChronicType.Name = "m_txtChronicType";
            this.m_txtChronicType.ReadOnly = true;
            this.m_txtChronicType.Size = new System.Drawing.Size(127, 26);
            this.m_txtChronicType.TabIndex = 1;
            this.m_txtChronicType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtChronicType_GetListDataSource);
            // 
            // m_txtListChronic
            // 
            this.m_txtListChronic.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FIND_MODE_CONTAIN;
            this.m_txtListChronic.Location = new System.Drawing.Point(82, 9);
            this.m_txtListChronic.m_blnFocuseShow = true;
            this.m_txtListChronic.m_blnIsReGetData = false;
            this.m_txtListChronic.m_blnPagination = false;
            this.m_txtListChronic.m_BlnSendTabSelectOK = true;
            this.m_txtListChronic.m_dtbDataSourse = null;
            this.m_txtListChronic.m_intDelayTime = 100;
            this.m_txtListChronic.m_intPageRows = 10;
            this.m_txtListChronic.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_RIGHT;
            this.m_txtListChronic.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListChronic.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListChronic.m_strSaveField = "dictseqid_chr";
            this.m_txtListChronic.m_strShowField = "dictname_vchr";
            this.m_txtListChronic.m_strSQL = null;
            this.m_txtListChronic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListChronic.Name = "m_txtListChronic";
            this.m_txtListChronic.Size = new System.Drawing.Size(122, 26);
            this.m_txtListChronic.TabIndex = 0;
            this.m_txtListChronic.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListChronic_ItemSelectedOK);
            this.m_txtListChronic.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListChronic_GetListDataSource);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(231, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "分类";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "所患慢病";
            // 
            // panel87
            // 
            this.panel87.Controls.Add(this.label262);
            this.panel87.Controls.Add(this.groupBox1);
            this.panel87.Controls.Add(this.m_cboMBLB);
            this.panel87.Controls.Add(this.label260);
            this.panel87.Controls.Add(this.m_txtWHCD);
            this.panel87.Controls.Add(this.label261);
            this.panel87.Controls.Add(this.m_txtZY);
            this.panel87.Controls.Add(this.label258);
            this.panel87.Controls.Add(this.m_txtSFZH);
            this.panel87.Controls.Add(this.label259);
            this.panel87.Controls.Add(this.m_txtZLKH);
            this.panel87.Controls.Add(this.m_txtInhabitantID);
            this.panel87.Controls.Add(this.linkLabel1);
            this.panel87.Controls.Add(this.m_txtHomeAddress);
            this.panel87.Controls.Add(this.label2);
            this.panel87.Controls.Add(this.label6);
            this.panel87.Controls.Add(this.m_txtInhabitantName);
            this.panel87.Controls.Add(this.m_txtPhone);
            this.panel87.Controls.Add(this.label3);
            this.panel87.Controls.Add(this.label5);
            this.panel87.Controls.Add(this.m_txtInhabitantSex);
            this.panel87.Controls.Add(this.m_txtBirthDay);
            this.panel87.Controls.Add(this.label4);
            this.panel87.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel87.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel87.Location = new System.Drawing.Point(0, 0);
            this.panel87.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel87.Name = "panel87";
            this.panel87.Size = new System.Drawing.Size(1000, 129);
            this.panel87.TabIndex = 7;
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.Location = new System.Drawing.Point(742, 90);
            this.label262.Name = "label262";
            this.label262.Size = new System.Drawing.Size(68, 20);
            this.label262.TabIndex = 21;
            this.label262.Text = "慢病列表:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tvChroniceRecord);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(490, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(269, 111);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "所患慢病";
            this.groupBox1.Visible = false;
            // 
            // m_tvChroniceRecord
            // 
            this.m_tvChroniceRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tvChroniceRecord.HideSelection = false;
            this.m_tvChroniceRecord.Location = new System.Drawing.Point(15, 27);
            this.m_tvChroniceRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tvChroniceRecord.Name = "m_tvChroniceRecord";
            this.m_tvChroniceRecord.Size = new System.Drawing.Size(233, 71);
            this.m_tvChroniceRecord.TabIndex = 0;
            this.m_tvChroniceRecord.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_tvChroniceRecord_MouseDoubleClick);
            // 
            // m_cboMBLB
            // 
            this.m_cboMBLB.FormattingEnabled = true;
            this.m_cboMBLB.Location = new System.Drawing.Point(816, 88);
            this.m_cboMBLB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboMBLB.Name = "m_cboMBLB";
            this.m_cboMBLB.Size = new System.Drawing.Size(159, 28);
            this.m_cboMBLB.TabIndex = 33;
            this.m_cboMBLB.TabStop = false;
            this.m_cboMBLB.SelectedIndexChanged += new System.EventHandler(this.m_cboMBLB_SelectedIndexChanged);
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.Location = new System.Drawing.Point(506, 51);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(68, 20);
            this.label260.TabIndex = 19;
            this.label260.Text = "文化程度:";
            // 
            // m_txtWHCD
            // 
            this.m_txtWHCD.Location = new System.Drawing.Point(579, 49);
            this.m_txtWHCD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtWHCD.MaxLength = 17;
            this.m_txtWHCD.Name = "m_txtWHCD";
            this.m_txtWHCD.ReadOnly = true;
            this.m_txtWHCD.Size = new System.Drawing.Size(133, 26);
            this.m_txtWHCD.TabIndex = 21;
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.Location = new System.Drawing.Point(272, 51);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(64, 20);
            this.label261.TabIndex = 20;
            this.label261.Text = "职      业:";
            // 
            // m_txtZY
            // 
            this.m_txtZY.Location = new System.Drawing.Point(344, 49);
            this.m_txtZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZY.MaxLength = 17;
            this.m_txtZY.Name = "m_txtZY";
            this.m_txtZY.ReadOnly = true;
            this.m_txtZY.Size = new System.Drawing.Size(133, 26);
            this.m_txtZY.TabIndex = 18;
            // 
            // label258
            // 
            this.label258.AutoSize = true;
            this.label258.Location = new System.Drawing.Point(742, 13);
            this.label258.Name = "label258";
            this.label258.Size = new System.Drawing.Size(68, 20);
            this.label258.TabIndex = 15;
            this.label258.Text = "身份证号:";
            // 
            // m_txtSFZH
            // 
            this.m_txtSFZH.Location = new System.Drawing.Point(816, 11);
            this.m_txtSFZH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSFZH.MaxLength = 17;
            this.m_txtSFZH.Name = "m_txtSFZH";
            this.m_txtSFZH.ReadOnly = true;
            this.m_txtSFZH.Size = new System.Drawing.Size(159, 26);
            this.m_txtSFZH.TabIndex = 12;
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Location = new System.Drawing.Point(506, 12);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(68, 20);
            this.label259.TabIndex = 16;
            this.label259.Text = "诊疗卡号:";
            // 
            // m_txtZLKH
            // 
            this.m_txtZLKH.Location = new System.Drawing.Point(579, 11);
            this.m_txtZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLKH.MaxLength = 17;
            this.m_txtZLKH.Name = "m_txtZLKH";
            this.m_txtZLKH.ReadOnly = true;
            this.m_txtZLKH.Size = new System.Drawing.Size(133, 26);
            this.m_txtZLKH.TabIndex = 9;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(344, 11);
            this.m_txtInhabitantID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.Size = new System.Drawing.Size(133, 26);
            this.m_txtInhabitantID.TabIndex = 6;
            this.m_txtInhabitantID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_txtInhabitantID_MouseDoubleClick);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(17, 12);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(68, 20);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "居民姓名:";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtHomeAddress.Location = new System.Drawing.Point(344, 88);
            this.m_txtHomeAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new System.Drawing.Size(369, 26);
            this.m_txtHomeAddress.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "居民编号:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(270, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "家庭地址:";
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(91, 11);
            this.m_txtInhabitantName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new System.Drawing.Size(150, 26);
            this.m_txtInhabitantName.TabIndex = 3;
            // 
            // m_txtPhone
            // 
            this.m_txtPhone.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtPhone.Location = new System.Drawing.Point(91, 88);
            this.m_txtPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.ReadOnly = true;
            this.m_txtPhone.Size = new System.Drawing.Size(150, 26);
            this.m_txtPhone.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "性      别:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "联系电话:";
            // 
            // m_txtInhabitantSex
            // 
            this.m_txtInhabitantSex.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtInhabitantSex.Location = new System.Drawing.Point(91, 49);
            this.m_txtInhabitantSex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantSex.Name = "m_txtInhabitantSex";
            this.m_txtInhabitantSex.ReadOnly = true;
            this.m_txtInhabitantSex.Size = new System.Drawing.Size(150, 26);
            this.m_txtInhabitantSex.TabIndex = 15;
            // 
            // m_txtBirthDay
            // 
            this.m_txtBirthDay.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtBirthDay.Location = new System.Drawing.Point(816, 49);
            this.m_txtBirthDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtBirthDay.ReadOnly = true;
            this.m_txtBirthDay.Size = new System.Drawing.Size(159, 26);
            this.m_txtBirthDay.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(742, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "出生日期:";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "mainquestion_vchr";
            this.dataGridViewTextBoxColumn2.HeaderText = "主要健康问题";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "objectivity_vchr";
            this.dataGridViewTextBoxColumn4.HeaderText = "O";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 150;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "assess_vchr";
            this.dataGridViewTextBoxColumn5.HeaderText = "A";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "propose_vchr";
            this.dataGridViewTextBoxColumn6.HeaderText = "P";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "printorder_int";
            this.dataGridViewTextBoxColumn7.HeaderText = "序号";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 45;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "itemname_vchr";
            this.dataGridViewTextBoxColumn8.HeaderText = "项目名称";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 120;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "checkedresult_vchr";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Blue;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn9.HeaderText = "检查结果";
        }

    }
}
