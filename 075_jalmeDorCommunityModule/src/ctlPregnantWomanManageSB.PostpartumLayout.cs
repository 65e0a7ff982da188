using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
    {

        #region 控件自动生成代码
        /// <summary>
        /// 控件布局代码
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.m_rdbCHFS_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_SKYC.Name = "m_rdbCHFS_SKYC";
            this.m_rdbCHFS_SKYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_SKYC.TabIndex = 1;
            this.m_rdbCHFS_SKYC.Text = "异常";
            this.m_rdbCHFS_SKYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_SKYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_SKYC_CheckedChanged);
            // 
            // m_rdbCHFS_SKZC
            // 
            this.m_rdbCHFS_SKZC.AutoSize = true;
            this.m_rdbCHFS_SKZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_SKZC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_SKZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_SKZC.Name = "m_rdbCHFS_SKZC";
            this.m_rdbCHFS_SKZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_SKZC.TabIndex = 1;
            this.m_rdbCHFS_SKZC.Text = "未见异常";
            this.m_rdbCHFS_SKZC.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.m_rdbCHFS_ZGYC);
            this.panel23.Controls.Add(this.m_rdbCHFS_ZGZC);
            this.panel23.Location = new System.Drawing.Point(119, 239);
            this.panel23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(157, 36);
            this.panel23.TabIndex = 9;
            this.panel23.TabStop = true;
            this.panel23.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ZGYC
            // 
            this.m_rdbCHFS_ZGYC.AutoSize = true;
            this.m_rdbCHFS_ZGYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZGYC.Location = new System.Drawing.Point(96, 5);
            this.m_rdbCHFS_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZGYC.Name = "m_rdbCHFS_ZGYC";
            this.m_rdbCHFS_ZGYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_ZGYC.TabIndex = 1;
            this.m_rdbCHFS_ZGYC.Text = "异常";
            this.m_rdbCHFS_ZGYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_ZGYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_ZGYC_CheckedChanged);
            // 
            // m_rdbCHFS_ZGZC
            // 
            this.m_rdbCHFS_ZGZC.AutoSize = true;
            this.m_rdbCHFS_ZGZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZGZC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_ZGZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZGZC.Name = "m_rdbCHFS_ZGZC";
            this.m_rdbCHFS_ZGZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_ZGZC.TabIndex = 0;
            this.m_rdbCHFS_ZGZC.Text = "未见异常";
            this.m_rdbCHFS_ZGZC.UseVisualStyleBackColor = true;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.m_rdbCHFS_ELYC);
            this.panel24.Controls.Add(this.m_rdbCHFS_ELZC);
            this.panel24.Location = new System.Drawing.Point(568, 197);
            this.panel24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(157, 36);
            this.panel24.TabIndex = 7;
            this.panel24.TabStop = true;
            this.panel24.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ELYC
            // 
            this.m_rdbCHFS_ELYC.AutoSize = true;
            this.m_rdbCHFS_ELYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ELYC.Location = new System.Drawing.Point(96, 5);
            this.m_rdbCHFS_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ELYC.Name = "m_rdbCHFS_ELYC";
            this.m_rdbCHFS_ELYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_ELYC.TabIndex = 1;
            this.m_rdbCHFS_ELYC.Text = "异常";
            this.m_rdbCHFS_ELYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_ELYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_ELYC_CheckedChanged);
            // 
            // m_rdbCHFS_ELZC
            // 
            this.m_rdbCHFS_ELZC.AutoSize = true;
            this.m_rdbCHFS_ELZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ELZC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_ELZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ELZC.Name = "m_rdbCHFS_ELZC";
            this.m_rdbCHFS_ELZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_ELZC.TabIndex = 0;
            this.m_rdbCHFS_ELZC.Text = "未见异常";
            this.m_rdbCHFS_ELZC.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.m_rdbCHFS_RFYC);
            this.panel25.Controls.Add(this.m_rdbCHFS_RFZC);
            this.panel25.Location = new System.Drawing.Point(119, 197);
            this.panel25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(157, 36);
            this.panel25.TabIndex = 5;
            this.panel25.TabStop = true;
            this.panel25.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_RFYC
            // 
            this.m_rdbCHFS_RFYC.AutoSize = true;
            this.m_rdbCHFS_RFYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_RFYC.Location = new System.Drawing.Point(96, 5);
            this.m_rdbCHFS_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_RFYC.Name = "m_rdbCHFS_RFYC";
            this.m_rdbCHFS_RFYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_RFYC.TabIndex = 1;
            this.m_rdbCHFS_RFYC.Text = "异常";
            this.m_rdbCHFS_RFYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_RFYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_RFYC_CheckedChanged);
            // 
            // m_rdbCHFS_RFZC
            // 
            this.m_rdbCHFS_RFZC.AutoSize = true;
            this.m_rdbCHFS_RFZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_RFZC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_RFZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_RFZC.Name = "m_rdbCHFS_RFZC";
            this.m_rdbCHFS_RFZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_RFZC.TabIndex = 1;
            this.m_rdbCHFS_RFZC.Text = "未见异常";
            this.m_rdbCHFS_RFZC.UseVisualStyleBackColor = true;
            // 
            // m_txtCHFS_TW
            // 
            this.m_txtCHFS_TW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCHFS_TW.Location = new System.Drawing.Point(119, 46);
            this.m_txtCHFS_TW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_TW.MaxLength = 5;
            this.m_txtCHFS_TW.Name = "m_txtCHFS_TW";
            this.m_txtCHFS_TW.Size = new System.Drawing.Size(142, 26);
            this.m_txtCHFS_TW.TabIndex = 1;
            this.m_txtCHFS_TW.TextChanged += new System.EventHandler(this.m_txtCHFS_TW_TextChanged);
            // 
            // m_txtCHFS_XY
            // 
            this.m_txtCHFS_XY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCHFS_XY.Location = new System.Drawing.Point(431, 46);
            this.m_txtCHFS_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_XY.MaxLength = 20;
            this.m_txtCHFS_XY.Name = "m_txtCHFS_XY";
            this.m_txtCHFS_XY.Size = new System.Drawing.Size(163, 26);
            this.m_txtCHFS_XY.TabIndex = 2;
            this.m_txtCHFS_XY.TextChanged += new System.EventHandler(this.m_txtCHFS_XY_TextChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label83.Location = new System.Drawing.Point(21, 49);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(93, 20);
            this.label83.TabIndex = 78;
            this.label83.Text = "体      温  (℃)";
            this.label83.Click += new System.EventHandler(this.label83_Click);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label119.Location = new System.Drawing.Point(332, 49);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(93, 20);
            this.label119.TabIndex = 79;
            this.label119.Text = "血压(mmHg)";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(609, 506);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(79, 20);
            this.label64.TabIndex = 112;
            this.label64.Text = "受访者签名";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(290, 506);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(99, 20);
            this.label171.TabIndex = 112;
            this.label171.Text = "*随访医生签名";
            // 
            // m_lsvCHFS_SFZQM
            // 
            this.m_lsvCHFS_SFZQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.all;
            this.m_lsvCHFS_SFZQM.Location = new System.Drawing.Point(693, 503);
            this.m_lsvCHFS_SFZQM.m_blnFocuseShow = true;
            this.m_lsvCHFS_SFZQM.m_blnIsReGetData = false;
            this.m_lsvCHFS_SFZQM.m_blnPagination = false;
            this.m_lsvCHFS_SFZQM.m_BlnSendTabSelectOK = true;
            this.m_lsvCHFS_SFZQM.m_dtbDataSourse = null;
            this.m_lsvCHFS_SFZQM.m_intDelayTime = 100;
            this.m_lsvCHFS_SFZQM.m_intPageRows = 10;
            this.m_lsvCHFS_SFZQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_lsvCHFS_SFZQM.m_listViewSize = new System.Drawing.Point(227, 100);
            this.m_lsvCHFS_SFZQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvCHFS_SFZQM.m_strSaveField = "empid_chr";
            this.m_lsvCHFS_SFZQM.m_strShowField = "lastname_vchr";
            this.m_lsvCHFS_SFZQM.m_strSQL = null;
            this.m_lsvCHFS_SFZQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCHFS_SFZQM.Name = "m_lsvCHFS_SFZQM";
            this.m_lsvCHFS_SFZQM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvCHFS_SFZQM.Size = new System.Drawing.Size(265, 26);
            this.m_lsvCHFS_SFZQM.TabIndex = 23;
            // 
            // m_lsvCHFS_SFYS
            // 
            this.m_lsvCHFS_SFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.all;
            this.m_lsvCHFS_SFYS.Location = new System.Drawing.Point(394, 504);
            this.m_lsvCHFS_SFYS.m_blnFocuseShow = true;
            this.m_lsvCHFS_SFYS.m_blnIsReGetData = false;
            this.m_lsvCHFS_SFYS.m_blnPagination = false;
            this.m_lsvCHFS_SFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvCHFS_SFYS.m_dtbDataSourse = null;
            this.m_lsvCHFS_SFYS.m_intDelayTime = 100;
            this.m_lsvCHFS_SFYS.m_intPageRows = 10;
            this.m_lsvCHFS_SFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_lsvCHFS_SFYS.m_listViewSize = new System.Drawing.Point(227, 100);
            this.m_lsvCHFS_SFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvCHFS_SFYS.m_strSaveField = "empid_chr";
            this.m_lsvCHFS_SFYS.m_strShowField = "lastname_vchr";
            this.m_lsvCHFS_SFYS.m_strSQL = null;
            this.m_lsvCHFS_SFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCHFS_SFYS.Name = "m_lsvCHFS_SFYS";
            this.m_lsvCHFS_SFYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvCHFS_SFYS.Size = new System.Drawing.Size(199, 26);
            this.m_lsvCHFS_SFYS.TabIndex = 22;
            this.m_lsvCHFS_SFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCHFS_SFYS_GetListDataSource);
            // 
            // m_dtpCHFS_SFRQ
            // 
            this.m_dtpCHFS_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCHFS_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHFS_SFRQ.Location = new System.Drawing.Point(119, 9);
            this.m_dtpCHFS_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat._normal;
            this.m_dtpCHFS_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCHFS_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCHFS_SFRQ.Name = "m_dtpCHFS_SFRQ";
            this.m_dtpCHFS_SFRQ.Size = new System.Drawing.Size(143, 26);
            this.m_dtpCHFS_SFRQ.TabIndex = 0;
            this.m_dtpCHFS_SFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(23, 464);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(85, 20);
            this.label122.TabIndex = 110;
            this.label122.Text = "转            诊";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label122.Click += new System.EventHandler(this.label122_Click);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(25, 424);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(85, 20);
            this.label84.TabIndex = 111;
            this.label84.Text = "指            导";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label84.Click += new System.EventHandler(this.label84_Click);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(528, 204);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(37, 20);
            this.label85.TabIndex = 107;
            this.label85.Text = "恶露";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(25, 384);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(85, 20);
            this.label86.TabIndex = 104;
            this.label86.Text = "分            类";
            this.label86.Click += new System.EventHandler(this.label86_Click);
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(528, 246);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(37, 20);
            this.label132.TabIndex = 105;
            this.label132.Text = "伤口";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(26, 247);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(85, 20);
            this.label130.TabIndex = 97;
            this.label130.Text = "子            宫";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(27, 205);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(85, 20);
            this.label128.TabIndex = 92;
            this.label128.Text = "乳            房";
            this.label128.Click += new System.EventHandler(this.label128_Click);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(20, 90);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(93, 20);
            this.label87.TabIndex = 81;
            this.label87.Text = "一般健康状况";
            this.label87.Click += new System.EventHandler(this.label87_Click);
            // 
            // m_txtMindStatus
            // 
            this.m_txtMindStatus.AutoSize = true;
            this.m_txtMindStatus.Location = new System.Drawing.Point(20, 155);
            this.m_txtMindStatus.Name = "m_txtMindStatus";
            this.m_txtMindStatus.Size = new System.Drawing.Size(93, 20);
            this.m_txtMindStatus.TabIndex = 80;
            this.m_txtMindStatus.Text = "一般心理状况";
            this.m_txtMindStatus.Click += new System.EventHandler(this.m_txtMindStatus_Click);
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(25, 287);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(85, 20);
            this.label203.TabIndex = 82;
            this.label203.Text = "其            他";
            this.label203.Click += new System.EventHandler(this.label203_Click);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(12, 13);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(99, 20);
            this.label124.TabIndex = 73;
            this.label124.Text = "* 随  访  日  期";
            this.label124.Click += new System.EventHandler(this.label124_Click);
            // 
            // ctlPregnantWomanManageSB
            // 
            this.AccessibleDescription = "孕产妇管理";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlPregnantWomanManageSB";
            this.Size = new System.Drawing.Size(989, 1007);
            this.Load += new System.EventHandler(this.ctlPregnantWomanManageSB_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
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
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
