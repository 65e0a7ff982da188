/*
 * Lays out the tumour and COPD management tabs: toolbar, read-only resident details, history
 * fields, SOAP problem entry and a flow grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicDiseasesManageMain : UserControl, IWorkItem
    {
        /// <summary>
        /// Only the Exit buttons get a Click handler here, and both share m_cmdExit_Click.
        /// </summary>
        private void InitializeComponentPart5()
        {
            label92.AutoSize = true;
            label92.Location = new System.Drawing.Point(488, 19);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(63, 14);
            label92.TabIndex = 6;
            label92.Text = "出生日期";
            //
            // m_txtCHDInhabitantSex
            //
            this.m_txtCHDInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHDInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDInhabitantSex.Location = new System.Drawing.Point(395, 14);
            this.m_txtCHDInhabitantSex.Name = "m_txtCHDInhabitantSex";
            this.m_txtCHDInhabitantSex.ReadOnly = true;
            this.m_txtCHDInhabitantSex.Size = new System.Drawing.Size(83, 23);
            this.m_txtCHDInhabitantSex.TabIndex = 5;
            //
            // label93
            //
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(360, 19);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(35, 14);
            this.label93.TabIndex = 4;
            this.label93.Text = "性别";
            //
            // m_txtCHDInhabitantName
            //
            this.m_txtCHDInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHDInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDInhabitantName.Location = new System.Drawing.Point(258, 14);
            this.m_txtCHDInhabitantName.Name = "m_txtCHDInhabitantName";
            this.m_txtCHDInhabitantName.ReadOnly = true;
            this.m_txtCHDInhabitantName.Size = new System.Drawing.Size(94, 23);
            this.m_txtCHDInhabitantName.TabIndex = 3;
            //
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(223, 19);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(35, 14);
            this.label94.TabIndex = 2;
            this.label94.Text = "姓名";
            //
            // m_txtCHDInhabitantID
            //
            this.m_txtCHDInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtCHDInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHDInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCHDInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtCHDInhabitantID.Name = "m_txtCHDInhabitantID";
            this.m_txtCHDInhabitantID.ReadOnly = true;
            this.m_txtCHDInhabitantID.Size = new System.Drawing.Size(134, 23);
            this.m_txtCHDInhabitantID.TabIndex = 1;
            this.m_txtCHDInhabitantID.DoubleClick += new System.EventHandler(this.m_txtCHDInhabitantID_DoubleClick);
            //
            // label95
            //
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(3, 19);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(77, 14);
            this.label95.TabIndex = 0;
            this.label95.Text = "居民档案号";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.toolStrip4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(855, 30);
            this.panel3.TabIndex = 74;
            //
            // toolStrip4
            //
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdCHDAdd,
            this.toolStripSeparator1,
            this.m_cmdCHDSave,
            this.toolStripSeparator17,
            this.m_cmdCHDDel,
            this.toolStripSeparator26,
            this.m_cmdCHDQuery,
            this.toolStripSeparator27,
            this.m_cmdCHDPrint,
            this.toolStripSeparator28,
            this.m_cmdCHDExit});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(855, 30);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Text = "toolStrip4";
            //
            // m_cmdCHDAdd
            //
            this.m_cmdCHDAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDAdd.Name = "m_cmdCHDAdd";
            this.m_cmdCHDAdd.Size = new System.Drawing.Size(39, 27);
            this.m_cmdCHDAdd.Text = "新增";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdCHDSave
            //
            this.m_cmdCHDSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDSave.Name = "m_cmdCHDSave";
            this.m_cmdCHDSave.Size = new System.Drawing.Size(39, 27);
            this.m_cmdCHDSave.Text = "保存";
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdCHDDel
            //
            this.m_cmdCHDDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDDel.Name = "m_cmdCHDDel";
            this.m_cmdCHDDel.Size = new System.Drawing.Size(39, 27);
            this.m_cmdCHDDel.Text = "删除";
            //
            // toolStripSeparator26
            //
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdCHDQuery
            //
            this.m_cmdCHDQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDQuery.Name = "m_cmdCHDQuery";
            this.m_cmdCHDQuery.Size = new System.Drawing.Size(67, 27);
            this.m_cmdCHDQuery.Text = "综合查询";
            //
            // toolStripSeparator27
            //
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdCHDPrint
            //
            this.m_cmdCHDPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDPrint.Name = "m_cmdCHDPrint";
            this.m_cmdCHDPrint.Size = new System.Drawing.Size(39, 27);
            this.m_cmdCHDPrint.Text = "打印";
            //
            // toolStripSeparator28
            //
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdCHDExit
            //
            this.m_cmdCHDExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCHDExit.Name = "m_cmdCHDExit";
            this.m_cmdCHDExit.Size = new System.Drawing.Size(39, 27);
            this.m_cmdCHDExit.Text = "退出";
            this.m_cmdCHDExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            //
            // tabPage5
            //
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage5.Controls.Add(this.tabControl4);
            this.tabPage5.Controls.Add(this.groupBox22);
            this.tabPage5.Controls.Add(this.m_gboTumBaseInfo);
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(855, 554);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "恶性肿瘤系统管理";
            //
            // tabControl4
            //
            this.tabControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl4.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl4.Controls.Add(this.tabPage18);
            this.tabControl4.Controls.Add(this.tabPage19);
            this.tabControl4.Location = new System.Drawing.Point(3, 144);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(852, 407);
            this.tabControl4.TabIndex = 78;
            //
            // tabPage18
            //
            this.tabPage18.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage18.Controls.Add(this.groupBox23);
            this.tabPage18.Location = new System.Drawing.Point(4, 26);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(844, 377);
            this.tabPage18.TabIndex = 0;
            this.tabPage18.Text = "问题描述";
            //
            // groupBox23
            //
            this.groupBox23.Controls.Add(this.m_dtpTumQuesDate);
            this.groupBox23.Controls.Add(this.m_dgvTumQuestion);
            this.groupBox23.Controls.Add(this.m_txtTumPlan);
            this.groupBox23.Controls.Add(this.m_txtTumEvaluate);
            this.groupBox23.Controls.Add(this.m_txtTumImpersonalityInfo);
            this.groupBox23.Controls.Add(this.m_txtTumSubjectiveInfo);
            this.groupBox23.Controls.Add(this.label121);
            this.groupBox23.Controls.Add(this.label122);
            this.groupBox23.Controls.Add(this.label123);
            this.groupBox23.Controls.Add(this.label124);
            this.groupBox23.Controls.Add(this.m_txtTumMainQues);
            this.groupBox23.Controls.Add(this.label125);
            this.groupBox23.Controls.Add(this.label126);
            this.groupBox23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox23.Location = new System.Drawing.Point(3, 3);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(838, 373);
            this.groupBox23.TabIndex = 1;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "问题描述";
            //
            // m_dtpTumQuesDate
            //
            this.m_dtpTumQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpTumQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpTumQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTumQuesDate.Location = new System.Drawing.Point(70, 30);
            this.m_dtpTumQuesDate.m_EnmDateTimeFormat = Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpTumQuesDate.Mask = "0000年90月90日";
            this.m_dtpTumQuesDate.Name = "m_dtpTumQuesDate";
            this.m_dtpTumQuesDate.Size = new System.Drawing.Size(127, 23);
            this.m_dtpTumQuesDate.TabIndex = 0;
            this.m_dtpTumQuesDate.ValidatingType = typeof(System.DateTime);
            //
            // m_dgvTumQuestion
            //
            this.m_dgvTumQuestion.AllowUserToAddRows = false;
            this.m_dgvTumQuestion.AllowUserToDeleteRows = false;
            this.m_dgvTumQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvTumQuestion.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvTumQuestion.ColumnHeadersHeight = 28;
            this.m_dgvTumQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvTumQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colTumInhabitantId,
            this.m_colTumDesDate,
            this.m_colTumMainQuestion,
            this.m_colTumS,
            this.m_colTumO,
            this.m_colTumA,
            this.m_colTumP});
            this.m_dgvTumQuestion.Location = new System.Drawing.Point(0, 138);
            this.m_dgvTumQuestion.MultiSelect = false;
            this.m_dgvTumQuestion.Name = "m_dgvTumQuestion";
            this.m_dgvTumQuestion.ReadOnly = true;
            this.m_dgvTumQuestion.RowHeadersVisible = false;
            this.m_dgvTumQuestion.RowHeadersWidth = 10;
            this.m_dgvTumQuestion.RowTemplate.Height = 23;
            this.m_dgvTumQuestion.Size = new System.Drawing.Size(838, 232);
            this.m_dgvTumQuestion.TabIndex = 12;
            //
            // m_colTumInhabitantId
            //
            this.m_colTumInhabitantId.HeaderText = "居民健康档案号";
            this.m_colTumInhabitantId.Name = "m_colTumInhabitantId";
            this.m_colTumInhabitantId.ReadOnly = true;
            this.m_colTumInhabitantId.Width = 120;
            //
            // m_colTumDesDate
            //
            this.m_colTumDesDate.HeaderText = "日期";
            this.m_colTumDesDate.Name = "m_colTumDesDate";
            this.m_colTumDesDate.ReadOnly = true;
            this.m_colTumDesDate.Width = 90;
            //
            // m_colTumMainQuestion
            //
            this.m_colTumMainQuestion.HeaderText = "主要健康问题";
            this.m_colTumMainQuestion.Name = "m_colTumMainQuestion";
            this.m_colTumMainQuestion.ReadOnly = true;
            this.m_colTumMainQuestion.Width = 120;
            //
            // m_colTumS
            //
            this.m_colTumS.HeaderText = "S";
            this.m_colTumS.Name = "m_colTumS";
            this.m_colTumS.ReadOnly = true;
            this.m_colTumS.Width = 120;
            //
            // m_colTumO
            //
            this.m_colTumO.HeaderText = "O";
            this.m_colTumO.Name = "m_colTumO";
            this.m_colTumO.ReadOnly = true;
            this.m_colTumO.Width = 120;
            //
            // m_colTumA
            //
            this.m_colTumA.HeaderText = "A";
            this.m_colTumA.Name = "m_colTumA";
            this.m_colTumA.ReadOnly = true;
            this.m_colTumA.Width = 120;
            //
            // m_colTumP
            //
            this.m_colTumP.HeaderText = "P";
            this.m_colTumP.Name = "m_colTumP";
            this.m_colTumP.ReadOnly = true;
            this.m_colTumP.Width = 120;
            //
            // m_txtTumPlan
            //
            this.m_txtTumPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumPlan.Location = new System.Drawing.Point(599, 77);
            this.m_txtTumPlan.Multiline = true;
            this.m_txtTumPlan.Name = "m_txtTumPlan";
            this.m_txtTumPlan.Size = new System.Drawing.Size(221, 55);
            this.m_txtTumPlan.TabIndex = 5;
            //
            // m_txtTumEvaluate
            //
            this.m_txtTumEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumEvaluate.Location = new System.Drawing.Point(599, 14);
            this.m_txtTumEvaluate.Multiline = true;
            this.m_txtTumEvaluate.Name = "m_txtTumEvaluate";
            this.m_txtTumEvaluate.Size = new System.Drawing.Size(221, 55);
            this.m_txtTumEvaluate.TabIndex = 4;
            //
            // m_txtTumImpersonalityInfo
            //
            this.m_txtTumImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
            this.m_txtTumImpersonalityInfo.Multiline = true;
            this.m_txtTumImpersonalityInfo.Name = "m_txtTumImpersonalityInfo";
            this.m_txtTumImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtTumImpersonalityInfo.TabIndex = 3;
            //
            // m_txtTumSubjectiveInfo
            //
            this.m_txtTumSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
            this.m_txtTumSubjectiveInfo.Multiline = true;
            this.m_txtTumSubjectiveInfo.Name = "m_txtTumSubjectiveInfo";
            this.m_txtTumSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtTumSubjectiveInfo.TabIndex = 2;
            //
            // label121
            //
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(547, 81);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(56, 14);
            this.label121.TabIndex = 7;
            this.label121.Text = "P(计划)";
            //
            // label122
            //
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(547, 18);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(56, 14);
            this.label122.TabIndex = 6;
            this.label122.Text = "A(评估)";
            //
            // label123
            //
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(224, 81);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(84, 14);
            this.label123.TabIndex = 5;
            this.label123.Text = "O(客观资料)";
            //
            // label124
            //
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(225, 17);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(84, 14);
            this.label124.TabIndex = 4;
            this.label124.Text = "S(主观资料)";
            //
            // m_txtTumMainQues
            //
            this.m_txtTumMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumMainQues.Location = new System.Drawing.Point(70, 84);
            this.m_txtTumMainQues.Name = "m_txtTumMainQues";
            this.m_txtTumMainQues.Size = new System.Drawing.Size(127, 23);
            this.m_txtTumMainQues.TabIndex = 1;
            //
            // label125
            //
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(19, 67);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(105, 14);
            this.label125.TabIndex = 2;
            this.label125.Text = "主要健康问题：";
            //
            // label126
            //
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(19, 35);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(56, 14);
            this.label126.TabIndex = 0;
            this.label126.Text = "*日期：";
            //
            // tabPage19
            //
            this.tabPage19.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage19.Controls.Add(this.groupBox24);
            this.tabPage19.Location = new System.Drawing.Point(4, 26);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(844, 377);
            this.tabPage19.TabIndex = 1;
            this.tabPage19.Text = "恶性肿瘤病情流程表";
            //
            // groupBox24
            //
            this.groupBox24.Controls.Add(this.m_dgvTumFlow);
            this.groupBox24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox24.ForeColor = System.Drawing.Color.Red;
            this.groupBox24.Location = new System.Drawing.Point(3, 3);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(838, 373);
            this.groupBox24.TabIndex = 1;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "恶性肿瘤病情流程表(双击下面的列表便可以进入编辑界面)";
            //
            // m_dgvTumFlow
            //
            this.m_dgvTumFlow.AllowUserToAddRows = false;
            this.m_dgvTumFlow.AllowUserToDeleteRows = false;
            this.m_dgvTumFlow.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvTumFlow.ColumnHeadersHeight = 28;
            this.m_dgvTumFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvTumFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colTumCheckedDate,
            this.m_colTumSymptom,
            this.m_colTumWeight,
            this.m_colTumBloodPinch,
            this.m_colTumExtend,
            this.m_colTumScrofula,
            this.m_colTumHeart,
            this.m_colTumLung,
            this.m_colTumLiver,
            this.m_colTumSpleen,
            this.m_colTumImageChecked,
            this.m_colTumChecked,
            this.m_colTumBloodRT,
            this.m_colTumStool,
            this.m_colTumBloodSink,
            this.m_colTumAssay,
            this.m_colTumB,
            this.m_colTumCT,
            this.m_colTumxray,
            this.m_colTumOther,
            this.m_colTumTreament,
            this.m_colTumInstruct,
            this.m_colTumDoctor});
            this.m_dgvTumFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvTumFlow.Location = new System.Drawing.Point(3, 17);
            this.m_dgvTumFlow.MultiSelect = false;
            this.m_dgvTumFlow.Name = "m_dgvTumFlow";
            this.m_dgvTumFlow.ReadOnly = true;
            this.m_dgvTumFlow.RowHeadersVisible = false;
            this.m_dgvTumFlow.RowHeadersWidth = 15;
            this.m_dgvTumFlow.RowTemplate.Height = 23;
            this.m_dgvTumFlow.Size = new System.Drawing.Size(832, 353);
            this.m_dgvTumFlow.TabIndex = 0;
            //
            // m_colTumCheckedDate
            //
            this.m_colTumCheckedDate.HeaderText = "检查日期";
            this.m_colTumCheckedDate.Name = "m_colTumCheckedDate";
            this.m_colTumCheckedDate.ReadOnly = true;
            //
            // m_colTumSymptom
            //
            this.m_colTumSymptom.HeaderText = "症状";
            this.m_colTumSymptom.Name = "m_colTumSymptom";
            this.m_colTumSymptom.ReadOnly = true;
            //
            // m_colTumWeight
            //
            this.m_colTumWeight.HeaderText = "体重";
            this.m_colTumWeight.Name = "m_colTumWeight";
            this.m_colTumWeight.ReadOnly = true;
            //
            // m_colTumBloodPinch
            //
            this.m_colTumBloodPinch.HeaderText = "收缩压";
            this.m_colTumBloodPinch.Name = "m_colTumBloodPinch";
            this.m_colTumBloodPinch.ReadOnly = true;
            //
            // m_colTumExtend
            //
            this.m_colTumExtend.HeaderText = "舒张压";
            this.m_colTumExtend.Name = "m_colTumExtend";
            this.m_colTumExtend.ReadOnly = true;
            //
            // m_colTumScrofula
            //
            this.m_colTumScrofula.HeaderText = "淋巴结";
            this.m_colTumScrofula.Name = "m_colTumScrofula";
            this.m_colTumScrofula.ReadOnly = true;
            //
            // m_colTumHeart
            //
            this.m_colTumHeart.HeaderText = "心";
            this.m_colTumHeart.Name = "m_colTumHeart";
            this.m_colTumHeart.ReadOnly = true;
            //
            // m_colTumLung
            //
            this.m_colTumLung.HeaderText = "肺";
            this.m_colTumLung.Name = "m_colTumLung";
            this.m_colTumLung.ReadOnly = true;
            //
            // m_colTumLiver
            //
            this.m_colTumLiver.HeaderText = "肝";
            this.m_colTumLiver.Name = "m_colTumLiver";
            this.m_colTumLiver.ReadOnly = true;
            //
            // m_colTumSpleen
            //
            this.m_colTumSpleen.HeaderText = "脾";
            this.m_colTumSpleen.Name = "m_colTumSpleen";
            this.m_colTumSpleen.ReadOnly = true;
            //
            // m_colTumImageChecked
            //
            this.m_colTumImageChecked.HeaderText = "影像检查";
            this.m_colTumImageChecked.Name = "m_colTumImageChecked";
            this.m_colTumImageChecked.ReadOnly = true;
            //
            // m_colTumChecked
            //
            this.m_colTumChecked.HeaderText = "(化学检查)肿瘤局部检查";
            this.m_colTumChecked.Name = "m_colTumChecked";
            this.m_colTumChecked.ReadOnly = true;
            this.m_colTumChecked.Width = 130;
            //
            // m_colTumBloodRT
            //
            this.m_colTumBloodRT.HeaderText = "血RT";
            this.m_colTumBloodRT.Name = "m_colTumBloodRT";
            this.m_colTumBloodRT.ReadOnly = true;
            //
            // m_colTumStool
            //
            this.m_colTumStool.HeaderText = "大便Rt";
            this.m_colTumStool.Name = "m_colTumStool";
            this.m_colTumStool.ReadOnly = true;
            //
            // m_colTumBloodSink
            //
            this.m_colTumBloodSink.HeaderText = "血沉";
            this.m_colTumBloodSink.Name = "m_colTumBloodSink";
            this.m_colTumBloodSink.ReadOnly = true;
            //
            // m_colTumAssay
            //
            this.m_colTumAssay.HeaderText = "肿瘤化验";
            this.m_colTumAssay.Name = "m_colTumAssay";
            this.m_colTumAssay.ReadOnly = true;
            //
            // m_colTumB
            //
            this.m_colTumB.HeaderText = "B超";
            this.m_colTumB.Name = "m_colTumB";
            this.m_colTumB.ReadOnly = true;
            //
            // m_colTumCT
            //
            this.m_colTumCT.HeaderText = "CT";
            this.m_colTumCT.Name = "m_colTumCT";
            this.m_colTumCT.ReadOnly = true;
            //
            // m_colTumxray
            //
            this.m_colTumxray.HeaderText = "X线透射";
            this.m_colTumxray.Name = "m_colTumxray";
            this.m_colTumxray.ReadOnly = true;
            //
            // m_colTumOther
            //
            this.m_colTumOther.HeaderText = "其他";
            this.m_colTumOther.Name = "m_colTumOther";
            this.m_colTumOther.ReadOnly = true;
            //
            // m_colTumTreament
            //
            this.m_colTumTreament.HeaderText = "治疗措施";
            this.m_colTumTreament.Name = "m_colTumTreament";
            this.m_colTumTreament.ReadOnly = true;
            //
            // m_colTumInstruct
            //
            this.m_colTumInstruct.HeaderText = "保健指导";
            this.m_colTumInstruct.Name = "m_colTumInstruct";
            this.m_colTumInstruct.ReadOnly = true;
            //
            // m_colTumDoctor
            //
            this.m_colTumDoctor.HeaderText = "责任医生";
            this.m_colTumDoctor.Name = "m_colTumDoctor";
            this.m_colTumDoctor.ReadOnly = true;
            //
            // groupBox22
            //
            this.groupBox22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox22.Controls.Add(this.m_dtpTumStart);
            this.groupBox22.Controls.Add(this.m_txtTumTreament);
            this.groupBox22.Controls.Add(this.m_txtTumName);
            this.groupBox22.Controls.Add(this.label120);
            this.groupBox22.Controls.Add(this.label118);
            this.groupBox22.Controls.Add(this.label119);
            this.groupBox22.Location = new System.Drawing.Point(3, 99);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(850, 45);
            this.groupBox22.TabIndex = 77;
            this.groupBox22.TabStop = false;
            //
            // m_dtpTumStart
            //
            this.m_dtpTumStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpTumStart.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpTumStart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTumStart.Location = new System.Drawing.Point(135, 15);
            this.m_dtpTumStart.m_EnmDateTimeFormat = Base.Control.EnmDateTimeFormat.Year;
            this.m_dtpTumStart.Mask = "0000年";
            this.m_dtpTumStart.Name = "m_dtpTumStart";
            this.m_dtpTumStart.Size = new System.Drawing.Size(66, 23);
            this.m_dtpTumStart.TabIndex = 0;
            this.m_dtpTumStart.ValidatingType = typeof(System.DateTime);
            //
            // m_txtTumTreament
            //
            this.m_txtTumTreament.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumTreament.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.filterMode;
            this.m_txtTumTreament.Location = new System.Drawing.Point(545, 15);
            this.m_txtTumTreament.m_blnFocuseShow = true;
            this.m_txtTumTreament.m_blnIsReGetData = false;
            this.m_txtTumTreament.m_blnPagination = false;
            this.m_txtTumTreament.m_BlnSendTabSelectOK = true;
            this.m_txtTumTreament.m_dtbDataSourse = null;
            this.m_txtTumTreament.m_intDelayTime = 100;
            this.m_txtTumTreament.m_intPageRows = 10;
            this.m_txtTumTreament.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtTumTreament.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtTumTreament.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtTumTreament.m_strSaveField = "dictseqid_chr";
            this.m_txtTumTreament.m_strShowField = "DICTNAME_VCHR";
            this.m_txtTumTreament.m_strSQL = null;
            this.m_txtTumTreament.Name = "m_txtTumTreament";
            this.m_txtTumTreament.Size = new System.Drawing.Size(146, 23);
            this.m_txtTumTreament.TabIndex = 2;
            this.m_txtTumTreament.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtTumTreament_GetListDataSource);
            //
            // m_txtTumName
            //
            this.m_txtTumName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.filterMode;
            this.m_txtTumName.Location = new System.Drawing.Point(284, 15);
            this.m_txtTumName.m_blnFocuseShow = true;
            this.m_txtTumName.m_blnIsReGetData = false;
            this.m_txtTumName.m_blnPagination = false;
            this.m_txtTumName.m_BlnSendTabSelectOK = true;
            this.m_txtTumName.m_dtbDataSourse = null;
            this.m_txtTumName.m_intDelayTime = 100;
            this.m_txtTumName.m_intPageRows = 10;
            this.m_txtTumName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtTumName.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtTumName.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtTumName.m_strSaveField = "dictseqid_chr";
            this.m_txtTumName.m_strShowField = "DICTNAME_VCHR";
            this.m_txtTumName.m_strSQL = null;
            this.m_txtTumName.Name = "m_txtTumName";
            this.m_txtTumName.Size = new System.Drawing.Size(146, 23);
            this.m_txtTumName.TabIndex = 1;
            //
            // label120
            //
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(481, 20);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(63, 14);
            this.label120.TabIndex = 4;
            this.label120.Text = "治疗方法";
            //
            // label118
            //
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(223, 21);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(63, 14);
            this.label118.TabIndex = 2;
            this.label118.Text = "肿瘤名称";
            //
            // label119
            //
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(16, 21);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(119, 14);
            this.label119.TabIndex = 0;
            this.label119.Text = "恶性肿瘤病史始于";
            //
            // m_gboTumBaseInfo
            //
            this.m_gboTumBaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumHomeAddress);
            this.m_gboTumBaseInfo.Controls.Add(this.label112);
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumPhone);
            this.m_gboTumBaseInfo.Controls.Add(this.label113);
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumBirthDay);
            this.m_gboTumBaseInfo.Controls.Add(this.label114);
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumInhabitantSex);
            this.m_gboTumBaseInfo.Controls.Add(this.label115);
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumInhabitantName);
            this.m_gboTumBaseInfo.Controls.Add(this.label116);
            this.m_gboTumBaseInfo.Controls.Add(this.m_txtTumInhabitantID);
            this.m_gboTumBaseInfo.Controls.Add(this.label117);
            this.m_gboTumBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboTumBaseInfo.Name = "m_gboTumBaseInfo";
            this.m_gboTumBaseInfo.Size = new System.Drawing.Size(850, 80);
            this.m_gboTumBaseInfo.TabIndex = 29;
            this.m_gboTumBaseInfo.TabStop = false;
            //
            // m_txtTumHomeAddress
            //
            this.m_txtTumHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTumHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumHomeAddress.Location = new System.Drawing.Point(80, 47);
            this.m_txtTumHomeAddress.Name = "m_txtTumHomeAddress";
            this.m_txtTumHomeAddress.ReadOnly = true;
            this.m_txtTumHomeAddress.Size = new System.Drawing.Size(764, 23);
            this.m_txtTumHomeAddress.TabIndex = 11;
            //
            // label112
            //
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(3, 52);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(77, 14);
            this.label112.TabIndex = 10;
            this.label112.Text = "家庭地址：";
            //
            // m_txtTumPhone
            //
            this.m_txtTumPhone.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTumPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumPhone.Location = new System.Drawing.Point(723, 14);
            this.m_txtTumPhone.Name = "m_txtTumPhone";
            this.m_txtTumPhone.ReadOnly = true;
            this.m_txtTumPhone.Size = new System.Drawing.Size(121, 23);
            this.m_txtTumPhone.TabIndex = 9;
            //
            // label113
            //
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(659, 19);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(63, 14);
            this.label113.TabIndex = 8;
            this.label113.Text = "联系电话";
            //
            // m_txtTumBirthDay
            //
            this.m_txtTumBirthDay.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTumBirthDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumBirthDay.Location = new System.Drawing.Point(545, 14);
            this.m_txtTumBirthDay.Name = "m_txtTumBirthDay";
            this.m_txtTumBirthDay.ReadOnly = true;
            this.m_txtTumBirthDay.Size = new System.Drawing.Size(105, 23);
            this.m_txtTumBirthDay.TabIndex = 7;
            //
            // label114
            //
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(482, 19);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(63, 14);
            this.label114.TabIndex = 6;
            this.label114.Text = "出生日期";
            //
            // m_txtTumInhabitantSex
            //
            this.m_txtTumInhabitantSex.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTumInhabitantSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumInhabitantSex.Location = new System.Drawing.Point(401, 14);
            this.m_txtTumInhabitantSex.Name = "m_txtTumInhabitantSex";
            this.m_txtTumInhabitantSex.ReadOnly = true;
            this.m_txtTumInhabitantSex.Size = new System.Drawing.Size(71, 23);
            this.m_txtTumInhabitantSex.TabIndex = 5;
            //
            // label115
            //
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(368, 19);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(35, 14);
            this.label115.TabIndex = 4;
            this.label115.Text = "性别";
            //
            // m_txtTumInhabitantName
            //
            this.m_txtTumInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTumInhabitantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumInhabitantName.Location = new System.Drawing.Point(258, 14);
            this.m_txtTumInhabitantName.Name = "m_txtTumInhabitantName";
            this.m_txtTumInhabitantName.ReadOnly = true;
            this.m_txtTumInhabitantName.Size = new System.Drawing.Size(104, 23);
            this.m_txtTumInhabitantName.TabIndex = 3;
            //
            // label116
            //
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(223, 19);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(35, 14);
            this.label116.TabIndex = 2;
            this.label116.Text = "姓名";
            //
            // m_txtTumInhabitantID
            //
            this.m_txtTumInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtTumInhabitantID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTumInhabitantID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtTumInhabitantID.Location = new System.Drawing.Point(81, 14);
            this.m_txtTumInhabitantID.Name = "m_txtTumInhabitantID";
            this.m_txtTumInhabitantID.ReadOnly = true;
            this.m_txtTumInhabitantID.Size = new System.Drawing.Size(134, 23);
            this.m_txtTumInhabitantID.TabIndex = 1;
            this.m_txtTumInhabitantID.DoubleClick += new System.EventHandler(this.m_txtTumInhabitantID_DoubleClick);
            //
            // label117
            //
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(3, 19);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(77, 14);
            this.label117.TabIndex = 0;
            this.label117.Text = "居民档案号";
            //
            // panel5
            //
            this.panel5.Controls.Add(this.toolStrip5);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(855, 30);
            this.panel5.TabIndex = 28;
            //
            // toolStrip5
            //
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdTumAdd,
            this.toolStripSeparator29,
            this.m_cmdTumSave,
            this.toolStripSeparator31,
            this.m_cmdTumDel,
            this.toolStripSeparator33,
            this.m_cmdTumQuery,
            this.toolStripSeparator34,
            this.m_cmdTumPrint,
            this.toolStripSeparator35,
            this.m_cmdTumExit});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(855, 30);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.Text = "toolStrip5";
            //
            // m_cmdTumAdd
            //
            this.m_cmdTumAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumAdd.Name = "m_cmdTumAdd";
            this.m_cmdTumAdd.Size = new System.Drawing.Size(39, 27);
            this.m_cmdTumAdd.Text = "新增";
            //
            // toolStripSeparator29
            //
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdTumSave
            //
            this.m_cmdTumSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumSave.Name = "m_cmdTumSave";
            this.m_cmdTumSave.Size = new System.Drawing.Size(39, 27);
            this.m_cmdTumSave.Text = "保存";
            //
            // toolStripSeparator31
            //
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdTumDel
            //
            this.m_cmdTumDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumDel.Name = "m_cmdTumDel";
            this.m_cmdTumDel.Size = new System.Drawing.Size(39, 27);
            this.m_cmdTumDel.Text = "删除";
            //
            // toolStripSeparator33
            //
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdTumQuery
            //
            this.m_cmdTumQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumQuery.Name = "m_cmdTumQuery";
            this.m_cmdTumQuery.Size = new System.Drawing.Size(67, 27);
            this.m_cmdTumQuery.Text = "综合查询";
            //
            // toolStripSeparator34
            //
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdTumPrint
            //
            this.m_cmdTumPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumPrint.Name = "m_cmdTumPrint";
            this.m_cmdTumPrint.Size = new System.Drawing.Size(39, 27);
            this.m_cmdTumPrint.Text = "打印";
            //
            // toolStripSeparator35
            //
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(6, 30);
            //
            // m_cmdTumExit
            //
            this.m_cmdTumExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdTumExit.Name = "m_cmdTumExit";
            this.m_cmdTumExit.Size = new System.Drawing.Size(39, 27);
            this.m_cmdTumExit.Text = "退出";
            this.m_cmdTumExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            //
            // tabPage6
            //
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage6.Controls.Add(this.tabControl5);
            this.tabPage6.Controls.Add(this.groupBox26);
            this.tabPage6.Controls.Add(this.m_gboLunBaseInfo);
            this.tabPage6.Controls.Add(this.panel6);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(855, 554);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "慢性阻塞性肺疾病系统管理";
            //
            // tabControl5
            //
            this.tabControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl5.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl5.Controls.Add(this.tabPage20);
            this.tabControl5.Controls.Add(this.tabPage21);
            this.tabControl5.Location = new System.Drawing.Point(3, 144);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(852, 407);
            this.tabControl5.TabIndex = 79;
            //
            // tabPage20
            //
            this.tabPage20.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage20.Controls.Add(this.groupBox27);
            this.tabPage20.Location = new System.Drawing.Point(4, 26);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(844, 377);
            this.tabPage20.TabIndex = 0;
            this.tabPage20.Text = "问题描述";
            //
            // groupBox27
            //
            this.groupBox27.Controls.Add(this.m_dtpLunQuesDate);
            this.groupBox27.Controls.Add(this.m_dgvLunQuestion);
            this.groupBox27.Controls.Add(this.m_txtLunPlan);
            this.groupBox27.Controls.Add(this.m_txtLunEvaluate);
            this.groupBox27.Controls.Add(this.m_txtLunImpersonalityInfo);
            this.groupBox27.Controls.Add(this.m_txtLunSubjectiveInfo);
            this.groupBox27.Controls.Add(this.label143);
            this.groupBox27.Controls.Add(this.label144);
            this.groupBox27.Controls.Add(this.label145);
            this.groupBox27.Controls.Add(this.label146);
            this.groupBox27.Controls.Add(this.m_txtLunMainQues);
            this.groupBox27.Controls.Add(this.label147);
            this.groupBox27.Controls.Add(this.label148);
            this.groupBox27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox27.Location = new System.Drawing.Point(3, 3);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(838, 373);
            this.groupBox27.TabIndex = 1;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "问题描述";
            //
            // m_dtpLunQuesDate
            //
            this.m_dtpLunQuesDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpLunQuesDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpLunQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpLunQuesDate.Location = new System.Drawing.Point(70, 30);
            this.m_dtpLunQuesDate.m_EnmDateTimeFormat = Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpLunQuesDate.Mask = "0000年90月90日";
            this.m_dtpLunQuesDate.Name = "m_dtpLunQuesDate";
            this.m_dtpLunQuesDate.Size = new System.Drawing.Size(127, 23);
            this.m_dtpLunQuesDate.TabIndex = 0;
            this.m_dtpLunQuesDate.ValidatingType = typeof(System.DateTime);
            //
            // m_dgvLunQuestion
            //
            this.m_dgvLunQuestion.AllowUserToAddRows = false;
            this.m_dgvLunQuestion.AllowUserToDeleteRows = false;
            this.m_dgvLunQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvLunQuestion.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvLunQuestion.ColumnHeadersHeight = 28;
            this.m_dgvLunQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvLunQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colLunInhabitantId,
            this.m_colLunDesDate,
            this.m_colLunMainQuestion,
            this.m_colLunS,
            this.m_colLunO,
            this.m_colLunA,
            this.m_colLunP});
            this.m_dgvLunQuestion.Location = new System.Drawing.Point(0, 138);
            this.m_dgvLunQuestion.MultiSelect = false;
            this.m_dgvLunQuestion.Name = "m_dgvLunQuestion";
            this.m_dgvLunQuestion.ReadOnly = true;
            this.m_dgvLunQuestion.RowHeadersVisible = false;
            this.m_dgvLunQuestion.RowHeadersWidth = 10;
            this.m_dgvLunQuestion.RowTemplate.Height = 23;
            this.m_dgvLunQuestion.Size = new System.Drawing.Size(838, 232);
            this.m_dgvLunQuestion.TabIndex = 12;
            //
            // m_colLunInhabitantId
            //
            this.m_colLunInhabitantId.HeaderText = "居民健康档案号";
            this.m_colLunInhabitantId.Name = "m_colLunInhabitantId";
            this.m_colLunInhabitantId.ReadOnly = true;
            this.m_colLunInhabitantId.Width = 120;
            //
            // m_colLunDesDate
            //
            this.m_colLunDesDate.HeaderText = "日期";
            this.m_colLunDesDate.Name = "m_colLunDesDate";
            this.m_colLunDesDate.ReadOnly = true;
            this.m_colLunDesDate.Width = 90;
            //
            // m_colLunMainQuestion
            //
            this.m_colLunMainQuestion.HeaderText = "主要健康问题";
            this.m_colLunMainQuestion.Name = "m_colLunMainQuestion";
            this.m_colLunMainQuestion.ReadOnly = true;
            this.m_colLunMainQuestion.Width = 120;
            //
            // m_colLunS
            //
            this.m_colLunS.HeaderText = "S";
            this.m_colLunS.Name = "m_colLunS";
            this.m_colLunS.ReadOnly = true;
            this.m_colLunS.Width = 120;
            //
            // m_colLunO
            //
            this.m_colLunO.HeaderText = "O";
            this.m_colLunO.Name = "m_colLunO";
            this.m_colLunO.ReadOnly = true;
            this.m_colLunO.Width = 120;
            //
            // m_colLunA
            //
            this.m_colLunA.HeaderText = "A";
            this.m_colLunA.Name = "m_colLunA";
            this.m_colLunA.ReadOnly = true;
            this.m_colLunA.Width = 120;
            //
            // m_colLunP
            //
            this.m_colLunP.HeaderText = "P";
            this.m_colLunP.Name = "m_colLunP";
            this.m_colLunP.ReadOnly = true;
            this.m_colLunP.Width = 120;
            //
            // m_txtLunPlan
            //
            this.m_txtLunPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunPlan.Location = new System.Drawing.Point(599, 77);
            this.m_txtLunPlan.Multiline = true;
            this.m_txtLunPlan.Name = "m_txtLunPlan";
            this.m_txtLunPlan.Size = new System.Drawing.Size(221, 55);
            this.m_txtLunPlan.TabIndex = 5;
            //
            // m_txtLunEvaluate
            //
            this.m_txtLunEvaluate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunEvaluate.Location = new System.Drawing.Point(599, 14);
            this.m_txtLunEvaluate.Multiline = true;
            this.m_txtLunEvaluate.Name = "m_txtLunEvaluate";
            this.m_txtLunEvaluate.Size = new System.Drawing.Size(221, 55);
            this.m_txtLunEvaluate.TabIndex = 4;
            //
            // m_txtLunImpersonalityInfo
            //
            this.m_txtLunImpersonalityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunImpersonalityInfo.Location = new System.Drawing.Point(305, 77);
            this.m_txtLunImpersonalityInfo.Multiline = true;
            this.m_txtLunImpersonalityInfo.Name = "m_txtLunImpersonalityInfo";
            this.m_txtLunImpersonalityInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtLunImpersonalityInfo.TabIndex = 3;
            //
            // m_txtLunSubjectiveInfo
            //
            this.m_txtLunSubjectiveInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunSubjectiveInfo.Location = new System.Drawing.Point(306, 14);
            this.m_txtLunSubjectiveInfo.Multiline = true;
            this.m_txtLunSubjectiveInfo.Name = "m_txtLunSubjectiveInfo";
            this.m_txtLunSubjectiveInfo.Size = new System.Drawing.Size(221, 55);
            this.m_txtLunSubjectiveInfo.TabIndex = 2;
            //
            // label143
            //
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(547, 81);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(56, 14);
            this.label143.TabIndex = 7;
            this.label143.Text = "P(计划)";
            //
            // label144
            //
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(547, 18);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(56, 14);
            this.label144.TabIndex = 6;
            this.label144.Text = "A(评估)";
            //
            // label145
            //
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(224, 81);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(84, 14);
            this.label145.TabIndex = 5;
            this.label145.Text = "O(客观资料)";
            //
            // label146
            //
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(225, 17);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(84, 14);
            this.label146.TabIndex = 4;
            this.label146.Text = "S(主观资料)";
            //
            // m_txtLunMainQues
            //
            this.m_txtLunMainQues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunMainQues.Location = new System.Drawing.Point(70, 84);
            this.m_txtLunMainQues.Name = "m_txtLunMainQues";
            this.m_txtLunMainQues.Size = new System.Drawing.Size(127, 23);
            this.m_txtLunMainQues.TabIndex = 1;
            //
            // label147
            //
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(19, 67);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(105, 14);
            this.label147.TabIndex = 2;
            this.label147.Text = "主要健康问题：";
            //
            // label148
            //
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(19, 35);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(56, 14);
            this.label148.TabIndex = 0;
            this.label148.Text = "*日期：";
            //
            // tabPage21
            //
            this.tabPage21.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPage21.Controls.Add(this.groupBox28);
            this.tabPage21.Location = new System.Drawing.Point(4, 26);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage21.Size = new System.Drawing.Size(844, 377);
            this.tabPage21.TabIndex = 1;
            this.tabPage21.Text = "慢性阻塞性肺疾病病情流程表";
            //
            // groupBox28
            //
            this.groupBox28.Controls.Add(this.m_dgvLunFlow);
            this.groupBox28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox28.ForeColor = System.Drawing.Color.Red;
            this.groupBox28.Location = new System.Drawing.Point(3, 3);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(838, 373);
            this.groupBox28.TabIndex = 1;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "慢性阻塞性肺疾病病情流程表(双击下面的列表便可以进入编辑界面)";
            //
            // m_dgvLunFlow
            //
            this.m_dgvLunFlow.AllowUserToAddRows = false;
            this.m_dgvLunFlow.AllowUserToDeleteRows = false;
            this.m_dgvLunFlow.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dgvLunFlow.ColumnHeadersHeight = 28;
            this.m_dgvLunFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvLunFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colLunCheckedDate,
            this.m_colLunChogh,
            this.m_colLunSputum,
            this.m_colLunBreathlessly,
            this.m_colLunOtherSymptom,
            this.m_colLunBloodPinch,
            this.m_colLunExtend,
            this.m_colLunHeart,
            this.m_colLunLung,
            this.m_colLunFunctionTest,
            this.m_colLunImageTest,
            this.m_colLunCardiogram,
            this.m_colLunStale,
            this.m_colLunCholesterin,
            this.m_colLunGlycerin,
            this.m_colLunLowLipoprotein,
            this.m_colLunHighLipoprotein,
            this.m_colLunChedkedOther,
            this.m_colLunOther,
            this.m_colLunTreament,
            this.m_colLunInstruct,
            this.m_colLunDoctor});
            this.m_dgvLunFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvLunFlow.Location = new System.Drawing.Point(3, 17);
            this.m_dgvLunFlow.MultiSelect = false;
            this.m_dgvLunFlow.Name = "m_dgvLunFlow";
            this.m_dgvLunFlow.ReadOnly = true;
            this.m_dgvLunFlow.RowHeadersVisible = false;
            this.m_dgvLunFlow.RowHeadersWidth = 15;
            this.m_dgvLunFlow.RowTemplate.Height = 23;
            this.m_dgvLunFlow.Size = new System.Drawing.Size(832, 353);
            this.m_dgvLunFlow.TabIndex = 0;
            //
            // m_colLunCheckedDate
            //
            this.m_colLunCheckedDate.HeaderText = "检查日期";
            this.m_colLunCheckedDate.Name = "m_colLunCheckedDate";
            this.m_colLunCheckedDate.ReadOnly = true;
            //
            // m_colLunChogh
            //
            this.m_colLunChogh.HeaderText = "(症状)咳嗽";
            this.m_colLunChogh.Name = "m_colLunChogh";
            this.m_colLunChogh.ReadOnly = true;
            //
            // m_colLunSputum
            //
            this.m_colLunSputum.HeaderText = "(症状)咳痰";
            this.m_colLunSputum.Name = "m_colLunSputum";
            this.m_colLunSputum.ReadOnly = true;
            //
            // m_colLunBreathlessly
            //
            this.m_colLunBreathlessly.HeaderText = "(症状）气喘";
            this.m_colLunBreathlessly.Name = "m_colLunBreathlessly";
            this.m_colLunBreathlessly.ReadOnly = true;
            //
            // m_colLunOtherSymptom
            //
            this.m_colLunOtherSymptom.HeaderText = "其他症状";
            this.m_colLunOtherSymptom.Name = "m_colLunOtherSymptom";
            this.m_colLunOtherSymptom.ReadOnly = true;
            //
            // m_colLunBloodPinch
            //
            this.m_colLunBloodPinch.HeaderText = "收缩压";
            this.m_colLunBloodPinch.Name = "m_colLunBloodPinch";
            this.m_colLunBloodPinch.ReadOnly = true;
            //
            // m_colLunExtend
            //
            this.m_colLunExtend.HeaderText = "舒张压";
            this.m_colLunExtend.Name = "m_colLunExtend";
            this.m_colLunExtend.ReadOnly = true;
            //
            // m_colLunHeart
            //
            this.m_colLunHeart.HeaderText = "心";
            this.m_colLunHeart.Name = "m_colLunHeart";
            this.m_colLunHeart.ReadOnly = true;
            //
            // m_colLunLung
            //
            this.m_colLunLung.HeaderText = "肺";
            this.m_colLunLung.Name = "m_colLunLung";
            this.m_colLunLung.ReadOnly = true;
            //
            // m_colLunFunctionTest
            //
            this.m_colLunFunctionTest.HeaderText = "肺功能测定";
            this.m_colLunFunctionTest.Name = "m_colLunFunctionTest";
            this.m_colLunFunctionTest.ReadOnly = true;
            //
            // m_colLunImageTest
            //
            this.m_colLunImageTest.HeaderText = "影像检查";
            this.m_colLunImageTest.Name = "m_colLunImageTest";
            this.m_colLunImageTest.ReadOnly = true;
            //
            // m_colLunCardiogram
            //
            this.m_colLunCardiogram.HeaderText = "心电图";
            this.m_colLunCardiogram.Name = "m_colLunCardiogram";
            this.m_colLunCardiogram.ReadOnly = true;
            //
            // m_colLunStale
            //
            this.m_colLunStale.HeaderText = "(化验检查)尿常规";
            this.m_colLunStale.Name = "m_colLunStale";
            this.m_colLunStale.ReadOnly = true;
            this.m_colLunStale.Width = 110;
            //
            // m_colLunCholesterin
            //
            this.m_colLunCholesterin.HeaderText = "(化验检查)胆固醇";
            this.m_colLunCholesterin.Name = "m_colLunCholesterin";
            this.m_colLunCholesterin.ReadOnly = true;
            this.m_colLunCholesterin.Width = 110;
            //
            // m_colLunGlycerin
            //
            this.m_colLunGlycerin.HeaderText = "(化验检查)甘油三脂";
            this.m_colLunGlycerin.Name = "m_colLunGlycerin";
            this.m_colLunGlycerin.ReadOnly = true;
            this.m_colLunGlycerin.Width = 120;
            //
            // m_colLunLowLipoprotein
            //
            this.m_colLunLowLipoprotein.HeaderText = "(化验检查)底密度脂蛋白";
            this.m_colLunLowLipoprotein.Name = "m_colLunLowLipoprotein";
            this.m_colLunLowLipoprotein.ReadOnly = true;
            this.m_colLunLowLipoprotein.Width = 130;
            //
            // m_colLunHighLipoprotein
            //
            this.m_colLunHighLipoprotein.HeaderText = "(化验检查)高密度脂蛋白";
            this.m_colLunHighLipoprotein.Name = "m_colLunHighLipoprotein";
            this.m_colLunHighLipoprotein.ReadOnly = true;
            this.m_colLunHighLipoprotein.Width = 130;
            //
            // m_colLunChedkedOther
            //
            this.m_colLunChedkedOther.HeaderText = "(化验检查)其他";
            this.m_colLunChedkedOther.Name = "m_colLunChedkedOther";
            this.m_colLunChedkedOther.ReadOnly = true;
            //
            // m_colLunOther
            //
            this.m_colLunOther.HeaderText = "其他";
            this.m_colLunOther.Name = "m_colLunOther";
            this.m_colLunOther.ReadOnly = true;
            //
            // m_colLunTreament
            //
            this.m_colLunTreament.HeaderText = "治疗措施";
            this.m_colLunTreament.Name = "m_colLunTreament";
            this.m_colLunTreament.ReadOnly = true;
            //
            // m_colLunInstruct
            //
            this.m_colLunInstruct.HeaderText = "保健指导";
            this.m_colLunInstruct.Name = "m_colLunInstruct";
            this.m_colLunInstruct.ReadOnly = true;
            //
            // m_colLunDoctor
            //
            this.m_colLunDoctor.HeaderText = "责任医生";
            this.m_colLunDoctor.Name = "m_colLunDoctor";
            this.m_colLunDoctor.ReadOnly = true;
            //
            // groupBox26
            //
            this.groupBox26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox26.Controls.Add(this.m_dtpLunStart);
            this.groupBox26.Controls.Add(this.m_txtLunRelation);
            this.groupBox26.Controls.Add(this.label141);
            this.groupBox26.Controls.Add(this.label142);
            this.groupBox26.Location = new System.Drawing.Point(3, 99);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(850, 45);
            this.groupBox26.TabIndex = 77;
            this.groupBox26.TabStop = false;
            //
            // m_dtpLunStart
            //
            this.m_dtpLunStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpLunStart.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpLunStart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpLunStart.Location = new System.Drawing.Point(149, 14);
            this.m_dtpLunStart.m_EnmDateTimeFormat = Base.Control.EnmDateTimeFormat.Year;
            this.m_dtpLunStart.Mask = "0000年";
            this.m_dtpLunStart.Name = "m_dtpLunStart";
            this.m_dtpLunStart.Size = new System.Drawing.Size(66, 23);
            this.m_dtpLunStart.TabIndex = 0;
            this.m_dtpLunStart.ValidatingType = typeof(System.DateTime);
            //
            // m_txtLunRelation
            //
            this.m_txtLunRelation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunRelation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.filterMode;
            this.m_txtLunRelation.Location = new System.Drawing.Point(312, 16);
            this.m_txtLunRelation.m_blnFocuseShow = true;
            this.m_txtLunRelation.m_blnIsReGetData = false;
            this.m_txtLunRelation.m_blnPagination = false;
            this.m_txtLunRelation.m_BlnSendTabSelectOK = true;
            this.m_txtLunRelation.m_dtbDataSourse = null;
            this.m_txtLunRelation.m_intDelayTime = 100;
            this.m_txtLunRelation.m_intPageRows = 10;
            this.m_txtLunRelation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtLunRelation.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtLunRelation.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtLunRelation.m_strSaveField = "dictseqid_chr";
            this.m_txtLunRelation.m_strShowField = "DICTNAME_VCHR";
            this.m_txtLunRelation.m_strSQL = null;
            this.m_txtLunRelation.Name = "m_txtLunRelation";
            this.m_txtLunRelation.Size = new System.Drawing.Size(146, 23);
            this.m_txtLunRelation.TabIndex = 1;
            this.m_txtLunRelation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtLunRelation_GetListDataSource);
            //
            // label141
            //
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(249, 21);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(63, 14);
            this.label141.TabIndex = 2;
            this.label141.Text = "相关疾病";
            //
            // label142
            //
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(16, 21);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(133, 14);
            this.label142.TabIndex = 0;
            this.label142.Text = "慢阻肺疾病病史始于";
            //
            // m_gboLunBaseInfo
            //
            this.m_gboLunBaseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunHomeAddress);
            this.m_gboLunBaseInfo.Controls.Add(this.label135);
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunPhone);
            this.m_gboLunBaseInfo.Controls.Add(this.label136);
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunBirthDay);
            this.m_gboLunBaseInfo.Controls.Add(this.label137);
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunInhabitantSex);
            this.m_gboLunBaseInfo.Controls.Add(this.label138);
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunInhabitantName);
            this.m_gboLunBaseInfo.Controls.Add(this.label139);
            this.m_gboLunBaseInfo.Controls.Add(this.m_txtLunInhabitantID);
            this.m_gboLunBaseInfo.Controls.Add(this.label140);
            this.m_gboLunBaseInfo.Location = new System.Drawing.Point(3, 28);
            this.m_gboLunBaseInfo.Name = "m_gboLunBaseInfo";
            this.m_gboLunBaseInfo.Size = new System.Drawing.Size(850, 80);
            this.m_gboLunBaseInfo.TabIndex = 29;
            this.m_gboLunBaseInfo.TabStop = false;
            //
            // m_txtLunHomeAddress
            //
            this.m_txtLunHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLunHomeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLunHomeAddress.Location = new System.Drawing.Point(80, 47);
            this.m_txtLunHomeAddress.Name = "m_txtLunHomeAddress";
            this.m_txtLunHomeAddress.ReadOnly = true;
        }
    }
}
