namespace jalmeDor.CommunityModule
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using jalmeDor;
    using jalmeDor.CommunitySystem;
    using Sybase.DataWindow;
    using ZedGraph;
    using System.Drawing.Drawing2D;

    #endregion
    partial class ctlPregnantManageNew
    {

        #region 初始化组件部分2

        /// <summary>
        /// 初始化组件部分2
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_cboHistoryRecord.SelectedIndexChanged += new System.EventHandler(this.m_cboHistoryRecord_SelectedIndexChanged);
            //
            // m_txtLinkAddress
            //
            this.m_txtLinkAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLinkAddress.Location = new System.Drawing.Point(550, 64);
            this.m_txtLinkAddress.Name = "m_txtLinkAddress";
            this.m_txtLinkAddress.ReadOnly = true;
            this.m_txtLinkAddress.Size = new System.Drawing.Size(301, 23);
            this.m_txtLinkAddress.TabIndex = 29;
            //
            // m_txtHomeAddress
            //
            this.m_txtHomeAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHomeAddress.Location = new System.Drawing.Point(550, 38);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new System.Drawing.Size(301, 23);
            this.m_txtHomeAddress.TabIndex = 25;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(459, 69);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(91, 14);
            this.label40.TabIndex = 32;
            this.label40.Text = "产后休养地址";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(466, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "历 史 记 录";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(459, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 14);
            this.label7.TabIndex = 31;
            this.label7.Text = "家庭户口地址";
            // 
            // m_txtCultureDegree
            // 
            this.m_txtCultureDegree.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCultureDegree.Location = new System.Drawing.Point(73, 38);
            this.m_txtCultureDegree.Name = "m_txtCultureDegree";
            this.m_txtCultureDegree.ReadOnly = true;
            this.m_txtCultureDegree.Size = new System.Drawing.Size(120, 23);
            this.m_txtCultureDegree.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 30;
            this.label6.Text = "文化程度";
            // 
            // m_txtCareer
            // 
            this.m_txtCareer.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCareer.Location = new System.Drawing.Point(235, 38);
            this.m_txtCareer.Name = "m_txtCareer";
            this.m_txtCareer.ReadOnly = true;
            this.m_txtCareer.Size = new System.Drawing.Size(215, 23);
            this.m_txtCareer.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 26;
            this.label5.Text = "职业";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "联系电话";
            // 
            // m_txtPhoneNum
            // 
            this.m_txtPhoneNum.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPhoneNum.Location = new System.Drawing.Point(73, 64);
            this.m_txtPhoneNum.Name = "m_txtPhoneNum";
            this.m_txtPhoneNum.ReadOnly = true;
            this.m_txtPhoneNum.Size = new System.Drawing.Size(120, 23);
            this.m_txtPhoneNum.TabIndex = 27;
            // 
            // m_txtBirthNum
            // 
            this.m_txtBirthNum.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtBirthNum.Location = new System.Drawing.Point(388, 12);
            this.m_txtBirthNum.Name = "m_txtBirthNum";
            this.m_txtBirthNum.Size = new System.Drawing.Size(62, 23);
            this.m_txtBirthNum.TabIndex = 16;
            // 
            // m_txtWorkUnit
            // 
            this.m_txtWorkUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtWorkUnit.Location = new System.Drawing.Point(235, 64);
            this.m_txtWorkUnit.Name = "m_txtWorkUnit";
            this.m_txtWorkUnit.ReadOnly = true;
            this.m_txtWorkUnit.Size = new System.Drawing.Size(215, 23);
            this.m_txtWorkUnit.TabIndex = 18;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(339, 17);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(49, 14);
            this.label89.TabIndex = 19;
            this.label89.Text = "产检号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(201, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 20;
            this.label3.Text = "单位";
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInhabitantName.Location = new System.Drawing.Point(235, 12);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new System.Drawing.Size(99, 23);
            this.m_txtInhabitantName.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 17;
            this.label2.Text = "姓名";
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = System.Drawing.Color.LightBlue;
            this.m_txtInhabitantID.Location = new System.Drawing.Point(73, 12);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new System.Drawing.Size(120, 23);
            this.m_txtInhabitantID.TabIndex = 13;
            this.m_txtInhabitantID.DoubleClick += new System.EventHandler(this.m_txtInhabitantID_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 14;
            this.label1.Text = "居民编号";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdAdd,
            this.toolStripSeparator2,
            this.m_cmdSave,
            this.toolStripSeparator4,
            this.m_cmdDel,
            this.toolStripSeparator6,
            this.m_cmdQuery,
            this.toolStripSeparator7,
            this.m_cmdAddMember,
            this.toolStripSeparator1,
            this.m_cmdModify,
            this.toolStripSeparator3,
            this.m_cmdPrint,
            this.toolStripSeparator8,
            this.m_cmdExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(863, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(39, 22);
            this.m_cmdAdd.Text = "新增";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(39, 22);
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(39, 22);
            this.m_cmdDel.Text = "删除";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(67, 22);
            this.m_cmdQuery.Text = "综合查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdAddMember
            // 
            this.m_cmdAddMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddMember.Name = "m_cmdAddMember";
            this.m_cmdAddMember.Size = new System.Drawing.Size(67, 22);
            this.m_cmdAddMember.Text = "增加档案";
            this.m_cmdAddMember.Click += new System.EventHandler(this.m_cmdAddMember_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.Size = new System.Drawing.Size(67, 22);
            this.m_cmdModify.Text = "修改档案";
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(95, 22);
            this.m_cmdPrint.Text = "打印体检结果";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(39, 22);
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_tabRecord);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 595);
            this.panel1.TabIndex = 2;
            // 
            // m_tabRecord
            // 
            this.m_tabRecord.Controls.Add(this.tabPageXTBJ);
            this.m_tabRecord.Controls.Add(this.tabPageCQJCJL);
            this.m_tabRecord.Controls.Add(this.tabPageYQTGJCJL);
            this.m_tabRecord.Controls.Add(this.tabPageCQJC);
            this.m_tabRecord.Controls.Add(this.tabPageFMQK);
            this.m_tabRecord.Controls.Add(this.tabPageCHFS);
            this.m_tabRecord.Controls.Add(this.tabPage1);
            this.m_tabRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabRecord.Location = new System.Drawing.Point(0, 90);
            this.m_tabRecord.Name = "m_tabRecord";
            this.m_tabRecord.SelectedIndex = 0;
            this.m_tabRecord.Size = new System.Drawing.Size(863, 505);
            this.m_tabRecord.TabIndex = 1;
            this.m_tabRecord.SelectedIndexChanged += new System.EventHandler(this.m_tabRecord_SelectedIndexChanged);
            // 
            // tabPageXTBJ
            // 
            this.tabPageXTBJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPageXTBJ.Controls.Add(this.m_lsvEmployee);
            this.tabPageXTBJ.Controls.Add(this.m_dgvYCFXT);
            this.tabPageXTBJ.Controls.Add(this.m_gboBaseInfo);
            this.tabPageXTBJ.Location = new System.Drawing.Point(4, 23);
            this.tabPageXTBJ.Name = "tabPageXTBJ";
            this.tabPageXTBJ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXTBJ.Size = new System.Drawing.Size(855, 478);
            this.tabPageXTBJ.TabIndex = 0;
            this.tabPageXTBJ.Text = "孕产妇系统保健";
            // 
            // m_lsvEmployee
            // 
            this.m_lsvEmployee.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvEmployee.FullRowSelect = true;
            this.m_lsvEmployee.GridLines = true;
            this.m_lsvEmployee.Location = new System.Drawing.Point(359, 247);
            this.m_lsvEmployee.MultiSelect = false;
            this.m_lsvEmployee.Name = "m_lsvEmployee";
            this.m_lsvEmployee.Size = new System.Drawing.Size(240, 212);
            this.m_lsvEmployee.TabIndex = 14;
            this.m_lsvEmployee.UseCompatibleStateImageBehavior = false;
            this.m_lsvEmployee.View = System.Windows.Forms.View.Details;
            this.m_lsvEmployee.Visible = false;
            this.m_lsvEmployee.Leave += new System.EventHandler(this.m_lsvEmployee_Leave);
            this.m_lsvEmployee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvEmployee_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "工号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓名";
            this.columnHeader2.Width = 150;
            // 
            // m_dgvYCFXT
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.m_dgvYCFXT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvYCFXT.BackgroundColor = System.Drawing.SystemColors.Info;
            this.m_dgvYCFXT.ColumnHeadersHeight = 25;
            this.m_dgvYCFXT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colYCFXT_RQ,
            this.m_colYCFXT_YZ,
            this.m_colYCFXT_XY,
            this.m_colYCFXT_TZ,
            this.m_colYCFXT_GD,
            this.m_colYCFXT_FW,
            this.m_colYCFXT_TX,
            this.m_colYCFXT_TW,
            this.m_colYCFXT_TSQK,
            this.m_colYCFXT_JCZ,
            this.m_colYCFXT_JCDW});
            this.m_dgvYCFXT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvYCFXT.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvYCFXT.Location = new System.Drawing.Point(3, 335);
            this.m_dgvYCFXT.Name = "m_dgvYCFXT";
            this.m_dgvYCFXT.RowHeadersWidth = 20;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Teal;
            this.m_dgvYCFXT.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvYCFXT.RowTemplate.Height = 23;
            this.m_dgvYCFXT.Size = new System.Drawing.Size(849, 140);
            this.m_dgvYCFXT.TabIndex = 0;
            // 
            // m_colYCFXT_RQ
            // 
            this.m_colYCFXT_RQ.DataPropertyName = "checkeddate_dat";
            this.m_colYCFXT_RQ.HeaderText = "日期";
            this.m_colYCFXT_RQ.Name = "m_colYCFXT_RQ";
            // 
            // m_colYCFXT_YZ
            // 
            this.m_colYCFXT_YZ.DataPropertyName = "pregweek_vchr";
            this.m_colYCFXT_YZ.HeaderText = "孕周";
            this.m_colYCFXT_YZ.Name = "m_colYCFXT_YZ";
            this.m_colYCFXT_YZ.Width = 45;
            // 
            // m_colYCFXT_XY
            // 
            this.m_colYCFXT_XY.DataPropertyName = "bloodpressure_vchr";
            this.m_colYCFXT_XY.HeaderText = "血压";
            this.m_colYCFXT_XY.Name = "m_colYCFXT_XY";
            this.m_colYCFXT_XY.Width = 60;
            // 
            // m_colYCFXT_TZ
            // 
            this.m_colYCFXT_TZ.DataPropertyName = "avoirdupois_vchr";
            this.m_colYCFXT_TZ.HeaderText = "体重";
            this.m_colYCFXT_TZ.Name = "m_colYCFXT_TZ";
            this.m_colYCFXT_TZ.Width = 45;
            // 
            // m_colYCFXT_GD
            // 
            this.m_colYCFXT_GD.DataPropertyName = "venterbottom_vchr";
            this.m_colYCFXT_GD.HeaderText = "宫底";
            this.m_colYCFXT_GD.Name = "m_colYCFXT_GD";
            this.m_colYCFXT_GD.Width = 60;
            // 
            // m_colYCFXT_FW
            // 
            this.m_colYCFXT_FW.DataPropertyName = "abdomensize_vchr";
            this.m_colYCFXT_FW.HeaderText = "腹围";
            this.m_colYCFXT_FW.Name = "m_colYCFXT_FW";
            this.m_colYCFXT_FW.Width = 45;
            // 
            // m_colYCFXT_TX
            // 
            this.m_colYCFXT_TX.DataPropertyName = "embryoheart_vchr";
            this.m_colYCFXT_TX.HeaderText = "胎心";
            this.m_colYCFXT_TX.Name = "m_colYCFXT_TX";
            this.m_colYCFXT_TX.Width = 45;
            // 
            // m_colYCFXT_TW
            // 
            this.m_colYCFXT_TW.DataPropertyName = "embryoloca_vchr";
            this.m_colYCFXT_TW.HeaderText = "胎位";
            this.m_colYCFXT_TW.Name = "m_colYCFXT_TW";
            this.m_colYCFXT_TW.Width = 80;
            // 
            // m_colYCFXT_TSQK
            // 
            this.m_colYCFXT_TSQK.DataPropertyName = "especialcase_vchr";
            this.m_colYCFXT_TSQK.HeaderText = "特殊情况";
            this.m_colYCFXT_TSQK.Name = "m_colYCFXT_TSQK";
            this.m_colYCFXT_TSQK.Width = 120;
            // 
            // m_colYCFXT_JCZ
            // 
            this.m_colYCFXT_JCZ.DataPropertyName = "lastname_vchr";
            this.m_colYCFXT_JCZ.HeaderText = "检查者";
            this.m_colYCFXT_JCZ.Name = "m_colYCFXT_JCZ";
            // 
            // m_colYCFXT_JCDW
            // 
            this.m_colYCFXT_JCDW.DataPropertyName = "checkunit_vchr";
            this.m_colYCFXT_JCDW.HeaderText = "检查单位";
            this.m_colYCFXT_JCDW.Name = "m_colYCFXT_JCDW";
            // 
            // m_gboBaseInfo
            // 
            this.m_gboBaseInfo.Controls.Add(this.panel4);
            this.m_gboBaseInfo.Controls.Add(this.panel3);
            this.m_gboBaseInfo.Controls.Add(this.panel2);
            this.m_gboBaseInfo.Controls.Add(this.m_cboYCFXT_F);
            this.m_gboBaseInfo.Controls.Add(this.m_cboYCFXT_SKDW);
            this.m_gboBaseInfo.Controls.Add(this.m_cboYCFXT_JGWDW);
            this.m_gboBaseInfo.Controls.Add(this.m_cboYCFXT_X);
            this.m_gboBaseInfo.Controls.Add(this.m_cboRSHBZ);
            this.m_gboBaseInfo.Controls.Add(this.m_dtpYCQ);
            this.m_gboBaseInfo.Controls.Add(this.m_dtpYCFXT_CZRQ);
            this.m_gboBaseInfo.Controls.Add(this.m_dtpMCYJ);
            this.m_gboBaseInfo.Controls.Add(this.m_cboRSBFZ);
            this.m_gboBaseInfo.Controls.Add(this.m_cboJWBS);
            this.m_gboBaseInfo.Controls.Add(this.m_txtYCFXT_CZYZ);
            this.m_gboBaseInfo.Controls.Add(this.m_txtBirthNumber);
            this.m_gboBaseInfo.Controls.Add(this.m_txtYCFXT_YQJYH);
            this.m_gboBaseInfo.Controls.Add(this.m_txtYCFXT_GWH);
            this.m_gboBaseInfo.Controls.Add(this.m_txtYCFXT_SH);
            this.m_gboBaseInfo.Controls.Add(this.m_txtBirthCount);
            this.m_gboBaseInfo.Controls.Add(this.m_txtPregCount);
            this.m_gboBaseInfo.Controls.Add(this.label13);
            this.m_gboBaseInfo.Controls.Add(this.label55);
            this.m_gboBaseInfo.Controls.Add(this.label24);
            this.m_gboBaseInfo.Controls.Add(this.label10);
            this.m_gboBaseInfo.Controls.Add(this.label19);
            this.m_gboBaseInfo.Controls.Add(this.label18);
            this.m_gboBaseInfo.Controls.Add(this.label17);
            this.m_gboBaseInfo.Controls.Add(this.label23);
            this.m_gboBaseInfo.Controls.Add(this.label29);
            this.m_gboBaseInfo.Controls.Add(this.label28);
            this.m_gboBaseInfo.Controls.Add(this.label22);
            this.m_gboBaseInfo.Controls.Add(this.label16);
            this.m_gboBaseInfo.Controls.Add(this.label15);
            this.m_gboBaseInfo.Controls.Add(this.label14);
            this.m_gboBaseInfo.Controls.Add(this.label11);
            this.m_gboBaseInfo.Controls.Add(this.label31);
            this.m_gboBaseInfo.Controls.Add(this.label30);
            this.m_gboBaseInfo.Controls.Add(this.label9);
            this.m_gboBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gboBaseInfo.Location = new System.Drawing.Point(3, 3);
            this.m_gboBaseInfo.Name = "m_gboBaseInfo";
            this.m_gboBaseInfo.Size = new System.Drawing.Size(849, 332);
            this.m_gboBaseInfo.TabIndex = 13;
            this.m_gboBaseInfo.TabStop = false;
            this.m_gboBaseInfo.Text = "基本情况";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.m_dtpBacPegEarly);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label75);
            this.panel4.Controls.Add(this.m_dtpBacPegL);
            this.panel4.Controls.Add(this.m_txtBacPegLR);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.label74);
            this.panel4.Controls.Add(this.m_dtpBacPegMid);
            this.panel4.Controls.Add(this.m_txtBacPegMR);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label50);
            this.panel4.Controls.Add(this.m_txtBacPegER);
            this.panel4.Location = new System.Drawing.Point(2, 244);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(847, 57);
            this.panel4.TabIndex = 21;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label25.Location = new System.Drawing.Point(115, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 14);
            this.label25.TabIndex = 1;
            this.label25.Text = "孕早期检查";
            // 
            // m_dtpBacPegEarly
            // 
            this.m_dtpBacPegEarly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBacPegEarly.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpBacPegEarly.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBacPegEarly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpBacPegEarly.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBacPegEarly.Location = new System.Drawing.Point(193, 4);
            this.m_dtpBacPegEarly.Mask = "0000年90月90日";
            this.m_dtpBacPegEarly.Name = "m_dtpBacPegEarly";
            this.m_dtpBacPegEarly.Size = new System.Drawing.Size(123, 23);
            this.m_dtpBacPegEarly.TabIndex = 2;
            this.m_dtpBacPegEarly.ValidatingType = typeof(System.DateTime);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 14);
            this.label21.TabIndex = 0;
            this.label21.Text = "血色素检查:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label75.Location = new System.Drawing.Point(662, 34);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(56, 14);
            this.label75.TabIndex = 11;
            this.label75.Text = "结果(g)";
            // 
            // m_dtpBacPegL
            // 
            this.m_dtpBacPegL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBacPegL.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpBacPegL.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBacPegL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpBacPegL.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBacPegL.Location = new System.Drawing.Point(719, 4);
            this.m_dtpBacPegL.Mask = "0000年90月90日";
            this.m_dtpBacPegL.Name = "m_dtpBacPegL";
            this.m_dtpBacPegL.Size = new System.Drawing.Size(123, 23);
            this.m_dtpBacPegL.TabIndex = 10;
            this.m_dtpBacPegL.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtBacPegLR
            // 
            this.m_txtBacPegLR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtBacPegLR.Location = new System.Drawing.Point(719, 30);
            this.m_txtBacPegLR.MaxLength = 4;
            this.m_txtBacPegLR.Name = "m_txtBacPegLR";
            this.m_txtBacPegLR.Size = new System.Drawing.Size(123, 23);
            this.m_txtBacPegLR.TabIndex = 12;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label26.Location = new System.Drawing.Point(382, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 14);
            this.label26.TabIndex = 5;
            this.label26.Text = "孕中期检查";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label74.Location = new System.Drawing.Point(403, 34);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(56, 14);
            this.label74.TabIndex = 7;
            this.label74.Text = "结果(g)";
            // 
            // m_dtpBacPegMid
            // 
            this.m_dtpBacPegMid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpBacPegMid.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpBacPegMid.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpBacPegMid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpBacPegMid.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpBacPegMid.Location = new System.Drawing.Point(461, 4);
            this.m_dtpBacPegMid.Mask = "0000年90月90日";
            this.m_dtpBacPegMid.Name = "m_dtpBacPegMid";
            this.m_dtpBacPegMid.Size = new System.Drawing.Size(123, 23);
            this.m_dtpBacPegMid.TabIndex = 6;
            this.m_dtpBacPegMid.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtBacPegMR
            // 
            this.m_txtBacPegMR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtBacPegMR.Location = new System.Drawing.Point(460, 30);
            this.m_txtBacPegMR.MaxLength = 4;
            this.m_txtBacPegMR.Name = "m_txtBacPegMR";
            this.m_txtBacPegMR.Size = new System.Drawing.Size(123, 23);
            this.m_txtBacPegMR.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(641, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 14);
            this.label27.TabIndex = 9;
            this.label27.Text = "孕晚期检查";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label50.Location = new System.Drawing.Point(136, 34);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(56, 14);
            this.label50.TabIndex = 3;
            this.label50.Text = "结果(g)";
            // 
            // m_txtBacPegER
            // 
            this.m_txtBacPegER.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtBacPegER.Location = new System.Drawing.Point(193, 30);
            this.m_txtBacPegER.MaxLength = 4;
            this.m_txtBacPegER.Name = "m_txtBacPegER";
            this.m_txtBacPegER.Size = new System.Drawing.Size(123, 23);
            this.m_txtBacPegER.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.m_cboYCFXT_QT);
            this.panel3.Controls.Add(this.m_chkYCFXT_QT);
            this.panel3.Controls.Add(this.m_chkYCFXT_JSB);
            this.panel3.Controls.Add(this.m_chkYCFXT_XYB);
            this.panel3.Controls.Add(this.m_chkYCFXT_G6PD);
            this.panel3.Controls.Add(this.m_chkYCFXT_DZHPX);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Location = new System.Drawing.Point(2, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(847, 28);
            this.panel3.TabIndex = 8;
            // 
            // m_cboYCFXT_QT
            // 
            this.m_cboYCFXT_QT.AccessibleDescription = "";
            this.m_cboYCFXT_QT.BorderColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboYCFXT_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYCFXT_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYCFXT_QT.Enabled = false;
            this.m_cboYCFXT_QT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_QT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYCFXT_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYCFXT_QT.Location = new System.Drawing.Point(478, 2);
            this.m_cboYCFXT_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboYCFXT_QT.MaxLength = 150;
            this.m_cboYCFXT_QT.Name = "m_cboYCFXT_QT";
            this.m_cboYCFXT_QT.SelectedIndex = -1;
            this.m_cboYCFXT_QT.SelectedItem = null;
            this.m_cboYCFXT_QT.SelectionStart = 0;
            this.m_cboYCFXT_QT.Size = new System.Drawing.Size(363, 23);
            this.m_cboYCFXT_QT.TabIndex = 6;
            this.m_cboYCFXT_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkYCFXT_QT
            // 
            this.m_chkYCFXT_QT.AutoSize = true;
            this.m_chkYCFXT_QT.Location = new System.Drawing.Point(428, 5);
            this.m_chkYCFXT_QT.Name = "m_chkYCFXT_QT";
            this.m_chkYCFXT_QT.Size = new System.Drawing.Size(54, 18);
            this.m_chkYCFXT_QT.TabIndex = 5;
            this.m_chkYCFXT_QT.Text = "其它";
            this.m_chkYCFXT_QT.UseVisualStyleBackColor = true;
            this.m_chkYCFXT_QT.CheckedChanged += new System.EventHandler(this.m_chkYCFXT_QT_CheckedChanged);
            // 
            // m_chkYCFXT_JSB
            // 
            this.m_chkYCFXT_JSB.AutoSize = true;
            this.m_chkYCFXT_JSB.Location = new System.Drawing.Point(355, 5);
            this.m_chkYCFXT_JSB.Name = "m_chkYCFXT_JSB";
            this.m_chkYCFXT_JSB.Size = new System.Drawing.Size(68, 18);
            this.m_chkYCFXT_JSB.TabIndex = 4;
            this.m_chkYCFXT_JSB.Text = "精神病";
            this.m_chkYCFXT_JSB.UseVisualStyleBackColor = true;
            // 
            // m_chkYCFXT_XYB
            // 
            this.m_chkYCFXT_XYB.AutoSize = true;
            this.m_chkYCFXT_XYB.Location = new System.Drawing.Point(282, 5);
            this.m_chkYCFXT_XYB.Name = "m_chkYCFXT_XYB";
            this.m_chkYCFXT_XYB.Size = new System.Drawing.Size(68, 18);
            this.m_chkYCFXT_XYB.TabIndex = 3;
            this.m_chkYCFXT_XYB.Text = "血友病";
            this.m_chkYCFXT_XYB.UseVisualStyleBackColor = true;
            // 
            // m_chkYCFXT_G6PD
            // 
            this.m_chkYCFXT_G6PD.AutoSize = true;
            this.m_chkYCFXT_G6PD.Location = new System.Drawing.Point(181, 5);
            this.m_chkYCFXT_G6PD.Name = "m_chkYCFXT_G6PD";
            this.m_chkYCFXT_G6PD.Size = new System.Drawing.Size(96, 18);
            this.m_chkYCFXT_G6PD.TabIndex = 2;
            this.m_chkYCFXT_G6PD.Text = "G6PD缺乏症";
            this.m_chkYCFXT_G6PD.UseVisualStyleBackColor = true;
            // 
            // m_chkYCFXT_DZHPX
            // 
            this.m_chkYCFXT_DZHPX.AutoSize = true;
            this.m_chkYCFXT_DZHPX.Location = new System.Drawing.Point(80, 5);
            this.m_chkYCFXT_DZHPX.Name = "m_chkYCFXT_DZHPX";
            this.m_chkYCFXT_DZHPX.Size = new System.Drawing.Size(96, 18);
            this.m_chkYCFXT_DZHPX.TabIndex = 1;
            this.m_chkYCFXT_DZHPX.Text = "地中海贫血";
            this.m_chkYCFXT_DZHPX.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "遗传病史:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.m_rdbSYYCSYes);
            this.panel2.Controls.Add(this.m_cboSYYCS);
            this.panel2.Controls.Add(this.m_rdbSYYCSNO);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Location = new System.Drawing.Point(2, 128);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(847, 28);
            this.panel2.TabIndex = 9;
            // 
            // m_rdbSYYCSYes
            // 
            this.m_rdbSYYCSYes.AutoSize = true;
            this.m_rdbSYYCSYes.Location = new System.Drawing.Point(150, 5);
            this.m_rdbSYYCSYes.Name = "m_rdbSYYCSYes";
            this.m_rdbSYYCSYes.Size = new System.Drawing.Size(46, 18);
            this.m_rdbSYYCSYes.TabIndex = 2;
            this.m_rdbSYYCSYes.TabStop = true;
            this.m_rdbSYYCSYes.Text = "有:";
            this.m_rdbSYYCSYes.UseVisualStyleBackColor = true;
            this.m_rdbSYYCSYes.CheckedChanged += new System.EventHandler(this.m_rdbSYYCSYes_CheckedChanged);
            // 
            // m_cboSYYCS
            // 
            this.m_cboSYYCS.AccessibleDescription = "";
            this.m_cboSYYCS.BorderColor = System.Drawing.Color.Black;
            this.m_cboSYYCS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSYYCS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSYYCS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSYYCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSYYCS.Enabled = false;
            this.m_cboSYYCS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSYYCS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSYYCS.ListBackColor = System.Drawing.Color.White;
            this.m_cboSYYCS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSYYCS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSYYCS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSYYCS.Location = new System.Drawing.Point(199, 2);
            this.m_cboSYYCS.m_BlnEnableItemEventMenu = true;
            this.m_cboSYYCS.MaxLength = 500;
            this.m_cboSYYCS.Name = "m_cboSYYCS";
            this.m_cboSYYCS.SelectedIndex = -1;
            this.m_cboSYYCS.SelectedItem = null;
            this.m_cboSYYCS.SelectionStart = 0;
            this.m_cboSYYCS.Size = new System.Drawing.Size(642, 23);
            this.m_cboSYYCS.TabIndex = 3;
            this.m_cboSYYCS.TextBackColor = System.Drawing.Color.White;
            this.m_cboSYYCS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbSYYCSNO
            // 
            this.m_rdbSYYCSNO.AutoSize = true;
            this.m_rdbSYYCSNO.Location = new System.Drawing.Point(93, 5);
            this.m_rdbSYYCSNO.Name = "m_rdbSYYCSNO";
            this.m_rdbSYYCSNO.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSYYCSNO.TabIndex = 1;
            this.m_rdbSYYCSNO.TabStop = true;
            this.m_rdbSYYCSNO.Text = "无";
            this.m_rdbSYYCSNO.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "生育异常史:";
            // 
            // m_cboYCFXT_F
            // 
            this.m_cboYCFXT_F.AccessibleDescription = "";
            this.m_cboYCFXT_F.BorderColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_F.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboYCFXT_F.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYCFXT_F.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYCFXT_F.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_F.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_F.ListBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_F.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_F.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYCFXT_F.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYCFXT_F.Location = new System.Drawing.Point(575, 215);
            this.m_cboYCFXT_F.m_BlnEnableItemEventMenu = true;
            this.m_cboYCFXT_F.MaxLength = 250;
            this.m_cboYCFXT_F.Name = "m_cboYCFXT_F";
            this.m_cboYCFXT_F.SelectedIndex = -1;
            this.m_cboYCFXT_F.SelectedItem = null;
            this.m_cboYCFXT_F.SelectionStart = 0;
            this.m_cboYCFXT_F.Size = new System.Drawing.Size(268, 23);
            this.m_cboYCFXT_F.TabIndex = 20;
            this.m_cboYCFXT_F.TextBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_F.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboYCFXT_SKDW
            // 
            this.m_cboYCFXT_SKDW.AccessibleDescription = "";
            this.m_cboYCFXT_SKDW.BorderColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_SKDW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboYCFXT_SKDW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYCFXT_SKDW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_SKDW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYCFXT_SKDW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_SKDW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_SKDW.ListBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_SKDW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_SKDW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYCFXT_SKDW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYCFXT_SKDW.Location = new System.Drawing.Point(694, 306);
            this.m_cboYCFXT_SKDW.m_BlnEnableItemEventMenu = true;
            this.m_cboYCFXT_SKDW.MaxLength = 25;
            this.m_cboYCFXT_SKDW.Name = "m_cboYCFXT_SKDW";
            this.m_cboYCFXT_SKDW.SelectedIndex = -1;
            this.m_cboYCFXT_SKDW.SelectedItem = null;
            this.m_cboYCFXT_SKDW.SelectionStart = 0;
            this.m_cboYCFXT_SKDW.Size = new System.Drawing.Size(150, 23);
            this.m_cboYCFXT_SKDW.TabIndex = 29;
            this.m_cboYCFXT_SKDW.TextBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_SKDW.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboYCFXT_JGWDW
            // 
            this.m_cboYCFXT_JGWDW.AccessibleDescription = "";
            this.m_cboYCFXT_JGWDW.BorderColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_JGWDW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboYCFXT_JGWDW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYCFXT_JGWDW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_JGWDW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYCFXT_JGWDW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_JGWDW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_JGWDW.ListBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_JGWDW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_JGWDW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYCFXT_JGWDW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYCFXT_JGWDW.Location = new System.Drawing.Point(270, 306);
            this.m_cboYCFXT_JGWDW.m_BlnEnableItemEventMenu = true;
            this.m_cboYCFXT_JGWDW.MaxLength = 25;
            this.m_cboYCFXT_JGWDW.Name = "m_cboYCFXT_JGWDW";
            this.m_cboYCFXT_JGWDW.SelectedIndex = -1;
            this.m_cboYCFXT_JGWDW.SelectedItem = null;
            this.m_cboYCFXT_JGWDW.SelectionStart = 0;
            this.m_cboYCFXT_JGWDW.Size = new System.Drawing.Size(150, 23);
            this.m_cboYCFXT_JGWDW.TabIndex = 25;
            this.m_cboYCFXT_JGWDW.TextBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_JGWDW.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboYCFXT_X
            // 
            this.m_cboYCFXT_X.AccessibleDescription = "";
            this.m_cboYCFXT_X.BorderColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_X.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboYCFXT_X.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYCFXT_X.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYCFXT_X.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_X.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboYCFXT_X.ListBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_X.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYCFXT_X.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYCFXT_X.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYCFXT_X.Location = new System.Drawing.Point(266, 215);
            this.m_cboYCFXT_X.m_BlnEnableItemEventMenu = true;
            this.m_cboYCFXT_X.MaxLength = 250;
            this.m_cboYCFXT_X.Name = "m_cboYCFXT_X";
            this.m_cboYCFXT_X.SelectedIndex = -1;
            this.m_cboYCFXT_X.SelectedItem = null;
            this.m_cboYCFXT_X.SelectionStart = 0;
            this.m_cboYCFXT_X.Size = new System.Drawing.Size(268, 23);
            this.m_cboYCFXT_X.TabIndex = 18;
            this.m_cboYCFXT_X.TextBackColor = System.Drawing.Color.White;
            this.m_cboYCFXT_X.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboRSHBZ
            // 
            this.m_cboRSHBZ.AccessibleDescription = "";
            this.m_cboRSHBZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboRSHBZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboRSHBZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboRSHBZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboRSHBZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboRSHBZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRSHBZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRSHBZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboRSHBZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboRSHBZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboRSHBZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboRSHBZ.Location = new System.Drawing.Point(95, 187);
            this.m_cboRSHBZ.m_BlnEnableItemEventMenu = true;
            this.m_cboRSHBZ.MaxLength = 500;
            this.m_cboRSHBZ.Name = "m_cboRSHBZ";
            this.m_cboRSHBZ.SelectedIndex = -1;
            this.m_cboRSHBZ.SelectedItem = null;
            this.m_cboRSHBZ.SelectionStart = 0;
            this.m_cboRSHBZ.Size = new System.Drawing.Size(749, 23);
            this.m_cboRSHBZ.TabIndex = 13;
            this.m_cboRSHBZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboRSHBZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_dtpYCQ
            // 
            this.m_dtpYCQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpYCQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpYCQ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpYCQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpYCQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpYCQ.Location = new System.Drawing.Point(720, 15);
            this.m_dtpYCQ.Mask = "0000年90月90日";
            this.m_dtpYCQ.Name = "m_dtpYCQ";
            this.m_dtpYCQ.Size = new System.Drawing.Size(123, 23);
            this.m_dtpYCQ.TabIndex = 4;
            this.m_dtpYCQ.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpYCFXT_CZRQ
            // 
            this.m_dtpYCFXT_CZRQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpYCFXT_CZRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpYCFXT_CZRQ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpYCFXT_CZRQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpYCFXT_CZRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpYCFXT_CZRQ.Location = new System.Drawing.Point(86, 42);
            this.m_dtpYCFXT_CZRQ.Mask = "0000年90月90日";
            this.m_dtpYCFXT_CZRQ.Name = "m_dtpYCFXT_CZRQ";
            this.m_dtpYCFXT_CZRQ.Size = new System.Drawing.Size(123, 23);
            this.m_dtpYCFXT_CZRQ.TabIndex = 5;
            this.m_dtpYCFXT_CZRQ.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpMCYJ
            // 
            this.m_dtpMCYJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpMCYJ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDate;
            this.m_dtpMCYJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpMCYJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpMCYJ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpMCYJ.Location = new System.Drawing.Point(530, 15);
            this.m_dtpMCYJ.Mask = "0000年90月90日";
            this.m_dtpMCYJ.Name = "m_dtpMCYJ";
            this.m_dtpMCYJ.Size = new System.Drawing.Size(123, 23);
            this.m_dtpMCYJ.TabIndex = 3;
            this.m_dtpMCYJ.ValidatingType = typeof(System.DateTime);
            // 
            // m_cboRSBFZ
            // 
            this.m_cboRSBFZ.AccessibleDescription = "";
            this.m_cboRSBFZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboRSBFZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboRSBFZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboRSBFZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboRSBFZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboRSBFZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRSBFZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRSBFZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboRSBFZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboRSBFZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboRSBFZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboRSBFZ.Location = new System.Drawing.Point(95, 160);
            this.m_cboRSBFZ.m_BlnEnableItemEventMenu = true;
            this.m_cboRSBFZ.MaxLength = 500;
            this.m_cboRSBFZ.Name = "m_cboRSBFZ";
            this.m_cboRSBFZ.SelectedIndex = -1;
            this.m_cboRSBFZ.SelectedItem = null;
            this.m_cboRSBFZ.SelectionStart = 0;
            this.m_cboRSBFZ.Size = new System.Drawing.Size(749, 23);
            this.m_cboRSBFZ.TabIndex = 11;
            this.m_cboRSBFZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboRSBFZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboJWBS
            // 
            this.m_cboJWBS.AccessibleDescription = "";
            this.m_cboJWBS.BorderColor = System.Drawing.Color.Black;
            this.m_cboJWBS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboJWBS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJWBS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJWBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJWBS.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboJWBS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboJWBS.ListBackColor = System.Drawing.Color.White;
            this.m_cboJWBS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJWBS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJWBS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJWBS.Location = new System.Drawing.Point(82, 69);
            this.m_cboJWBS.m_BlnEnableItemEventMenu = true;
            this.m_cboJWBS.MaxLength = 500;
            this.m_cboJWBS.Name = "m_cboJWBS";
            this.m_cboJWBS.SelectedIndex = -1;
            this.m_cboJWBS.SelectedItem = null;
            this.m_cboJWBS.SelectionStart = 0;
            this.m_cboJWBS.Size = new System.Drawing.Size(761, 23);
            this.m_cboJWBS.TabIndex = 7;
            this.m_cboJWBS.TextBackColor = System.Drawing.Color.White;
            this.m_cboJWBS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_txtYCFXT_CZYZ
            // 
            this.m_txtYCFXT_CZYZ.Location = new System.Drawing.Point(336, 42);
            this.m_txtYCFXT_CZYZ.MaxLength = 8;
            this.m_txtYCFXT_CZYZ.Name = "m_txtYCFXT_CZYZ";
            this.m_txtYCFXT_CZYZ.Size = new System.Drawing.Size(107, 23);
            this.m_txtYCFXT_CZYZ.TabIndex = 6;
            // 
            // m_txtBirthNumber
            // 
            this.m_txtBirthNumber.Location = new System.Drawing.Point(336, 15);
            this.m_txtBirthNumber.MaxLength = 10;
            this.m_txtBirthNumber.Name = "m_txtBirthNumber";
            this.m_txtBirthNumber.Size = new System.Drawing.Size(107, 23);
            this.m_txtBirthNumber.TabIndex = 2;
            // 
            // m_txtYCFXT_YQJYH
            // 
            this.m_txtYCFXT_YQJYH.Location = new System.Drawing.Point(523, 306);
            this.m_txtYCFXT_YQJYH.MaxLength = 8;
            this.m_txtYCFXT_YQJYH.Name = "m_txtYCFXT_YQJYH";
            this.m_txtYCFXT_YQJYH.Size = new System.Drawing.Size(96, 23);
            this.m_txtYCFXT_YQJYH.TabIndex = 27;
            // 
            // m_txtYCFXT_GWH
            // 
            this.m_txtYCFXT_GWH.Location = new System.Drawing.Point(82, 306);
            this.m_txtYCFXT_GWH.MaxLength = 8;
            this.m_txtYCFXT_GWH.Name = "m_txtYCFXT_GWH";
            this.m_txtYCFXT_GWH.Size = new System.Drawing.Size(96, 23);
            this.m_txtYCFXT_GWH.TabIndex = 23;
            // 
            // m_txtYCFXT_SH
            // 
            this.m_txtYCFXT_SH.Location = new System.Drawing.Point(156, 215);
            this.m_txtYCFXT_SH.MaxLength = 8;
            this.m_txtYCFXT_SH.Name = "m_txtYCFXT_SH";
            this.m_txtYCFXT_SH.Size = new System.Drawing.Size(69, 23);
            this.m_txtYCFXT_SH.TabIndex = 16;
            // 
            // m_txtBirthCount
            // 
            this.m_txtBirthCount.Location = new System.Drawing.Point(193, 15);
            this.m_txtBirthCount.MaxLength = 2;
            this.m_txtBirthCount.Name = "m_txtBirthCount";
            this.m_txtBirthCount.Size = new System.Drawing.Size(66, 23);
            this.m_txtBirthCount.TabIndex = 1;
            // 
            // m_txtPregCount
            // 
            this.m_txtPregCount.Location = new System.Drawing.Point(66, 15);
            this.m_txtPregCount.MaxLength = 2;
            this.m_txtPregCount.Name = "m_txtPregCount";
            this.m_txtPregCount.Size = new System.Drawing.Size(66, 23);
            this.m_txtPregCount.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 7;
            this.label13.Text = "*孕次:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(274, 20);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(63, 14);
            this.label55.TabIndex = 6;
            this.label55.Text = "*产检号:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(145, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(49, 14);
            this.label24.TabIndex = 5;
            this.label24.Text = "*产次:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(664, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 14);
            this.label10.TabIndex = 11;
            this.label10.Text = "预产期:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(548, 220);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(28, 14);
            this.label19.TabIndex = 19;
            this.label19.Text = "肺:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(239, 220);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 14);
            this.label18.TabIndex = 17;
            this.label18.Text = "心:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(84, 220);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 14);
            this.label17.TabIndex = 15;
            this.label17.Text = "身高(cm):";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(186, 311);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(84, 14);
            this.label23.TabIndex = 24;
            this.label23.Text = "建高危单位:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(626, 311);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 14);
            this.label29.TabIndex = 28;
            this.label29.Text = "授课单位:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(440, 311);
        }

        #endregion

    }
}
