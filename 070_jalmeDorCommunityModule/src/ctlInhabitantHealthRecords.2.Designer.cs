using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords
    {
		private void InitializeComponentPart5()
        {
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_txtPostalCode.Location = new System.Drawing.Point(515, 32);
            this.m_txtPostalCode.m_InputType = ControlLibrary.ctlTextBox.InputType.IN_PUT_INT;
            this.m_txtPostalCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPostalCode.MaxLength = 6;
            this.m_txtPostalCode.Name = "m_txtPostalCode";
            this.m_txtPostalCode.Size = new System.Drawing.Size(142, 26);
            this.m_txtPostalCode.TabIndex = 8;
            this.m_txtPostalCode.Visible = false;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.BackColor = System.Drawing.Color.White;
            this.label121.Location = new System.Drawing.Point(438, 36);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(68, 20);
            this.label121.TabIndex = 101;
            this.label121.Text = "邮政编码:";
            this.label121.Visible = false;
            // 
            // m_txtListFamilyCode
            // 
            this.m_txtListFamilyCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtListFamilyCode.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DATA;
            this.m_txtListFamilyCode.Location = new System.Drawing.Point(235, 31);
            this.m_txtListFamilyCode.m_blnFocuseShow = true;
            this.m_txtListFamilyCode.m_blnIsReGetData = false;
            this.m_txtListFamilyCode.m_blnPagination = false;
            this.m_txtListFamilyCode.m_BlnSendTabSelectOK = true;
            this.m_txtListFamilyCode.m_dtbDataSourse = null;
            this.m_txtListFamilyCode.m_intDelayTime = 100;
            this.m_txtListFamilyCode.m_intPageRows = 10;
            this.m_txtListFamilyCode.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BOTTOM_RIGHT;
            this.m_txtListFamilyCode.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListFamilyCode.m_strFieldsArr = new string[] {
        "familycord_chr",
        "inhabitantname_vchr"};
            this.m_txtListFamilyCode.m_strSaveField = "familycord_chr";
            this.m_txtListFamilyCode.m_strShowField = "familycord_chr";
            this.m_txtListFamilyCode.m_strSQL = null;
            this.m_txtListFamilyCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListFamilyCode.Name = "m_txtListFamilyCode";
            this.m_txtListFamilyCode.ReadOnly = true;
            this.m_txtListFamilyCode.Size = new System.Drawing.Size(150, 26);
            this.m_txtListFamilyCode.TabIndex = 7;
            this.m_txtListFamilyCode.TabStop = false;
            this.m_txtListFamilyCode.Visible = false;
            this.m_txtListFamilyCode.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListFamilyCode_ItemSelectedOK);
            this.m_txtListFamilyCode.ItemPreSelected += new jalmeDor.Ehr.Control.txtListView.EventItemPreSelected(this.m_txtList_ItemPreSelected);
            this.m_txtListFamilyCode.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListFamilyCode_GetListDataSource);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(440, 117);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(68, 20);
            this.label66.TabIndex = 10;
            this.label66.Text = "工作日期:";
            this.label66.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(440, 197);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(68, 20);
            this.label44.TabIndex = 22;
            this.label44.Text = "签发机构:";
            this.label44.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "家庭编号:";
            this.label2.Visible = false;
            // 
            // m_txtIssueOrgan
            // 
            this.m_txtIssueOrgan.Location = new System.Drawing.Point(515, 194);
            this.m_txtIssueOrgan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtIssueOrgan.Name = "m_txtIssueOrgan";
            this.m_txtIssueOrgan.Size = new System.Drawing.Size(142, 26);
            this.m_txtIssueOrgan.TabIndex = 12;
            this.m_txtIssueOrgan.Visible = false;
            this.m_txtIssueOrgan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtMotherName
            // 
            this.m_txtMotherName.ContextMenuStrip = this.contextMenuStrip4;
            this.m_txtMotherName.Location = new System.Drawing.Point(235, 115);
            this.m_txtMotherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherName.MaxLength = 10;
            this.m_txtMotherName.Name = "m_txtMotherName";
            this.m_txtMotherName.Size = new System.Drawing.Size(148, 26);
            this.m_txtMotherName.TabIndex = 9;
            this.m_txtMotherName.TabStop = false;
            this.m_txtMotherName.Visible = false;
            this.m_txtMotherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiDelete});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(95, 26);
            // 
            // m_tsmiDelete
            // 
            this.m_tsmiDelete.Name = "m_tsmiDelete";
            this.m_tsmiDelete.Size = new System.Drawing.Size(94, 22);
            this.m_tsmiDelete.Text = "删除";
            this.m_tsmiDelete.Click += new System.EventHandler(this.m_tsmiDelete_Click);
            // 
            // m_lblMotherName
            // 
            this.m_lblMotherName.AutoSize = true;
            this.m_lblMotherName.BackColor = System.Drawing.Color.White;
            this.m_lblMotherName.Location = new System.Drawing.Point(160, 117);
            this.m_lblMotherName.Name = "m_lblMotherName";
            this.m_lblMotherName.Size = new System.Drawing.Size(68, 20);
            this.m_lblMotherName.TabIndex = 14;
            this.m_lblMotherName.TabStop = true;
            this.m_lblMotherName.Text = "母亲姓名:";
            this.m_lblMotherName.Visible = false;
            this.m_lblMotherName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblMotherName_LinkClicked);
            // 
            // m_txtListBideCase
            // 
            this.m_txtListBideCase.BackColor = System.Drawing.Color.White;
            this.m_txtListBideCase.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DATA;
            this.m_txtListBideCase.Location = new System.Drawing.Point(778, 274);
            this.m_txtListBideCase.m_blnFocuseShow = true;
            this.m_txtListBideCase.m_blnIsReGetData = false;
            this.m_txtListBideCase.m_blnPagination = false;
            this.m_txtListBideCase.m_BlnSendTabSelectOK = true;
            this.m_txtListBideCase.m_dtbDataSourse = null;
            this.m_txtListBideCase.m_intDelayTime = 100;
            this.m_txtListBideCase.m_intPageRows = 10;
            this.m_txtListBideCase.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.TOP_RIGHT;
            this.m_txtListBideCase.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtListBideCase.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListBideCase.m_strSaveField = "dictseqid_chr";
            this.m_txtListBideCase.m_strShowField = "dictname_vchr";
            this.m_txtListBideCase.m_strSQL = null;
            this.m_txtListBideCase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListBideCase.Name = "m_txtListBideCase";
            this.m_txtListBideCase.Size = new System.Drawing.Size(142, 26);
            this.m_txtListBideCase.TabIndex = 16;
            this.m_txtListBideCase.Visible = false;
            this.m_txtListBideCase.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBideCase_GetListDataSource);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(702, 277);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 20);
            this.label33.TabIndex = 48;
            this.label33.Text = "居住情况:";
            this.label33.Visible = false;
            // 
            // m_txtListNativeP
            // 
            this.m_txtListNativeP.BackColor = System.Drawing.Color.White;
            this.m_txtListNativeP.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DATA;
            this.m_txtListNativeP.Location = new System.Drawing.Point(235, 272);
            this.m_txtListNativeP.m_blnFocuseShow = true;
            this.m_txtListNativeP.m_blnIsReGetData = false;
            this.m_txtListNativeP.m_blnPagination = false;
            this.m_txtListNativeP.m_BlnSendTabSelectOK = true;
            this.m_txtListNativeP.m_dtbDataSourse = null;
            this.m_txtListNativeP.m_intDelayTime = 100;
            this.m_txtListNativeP.m_intPageRows = 10;
            this.m_txtListNativeP.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.TOP_RIGHT;
            this.m_txtListNativeP.m_listViewSize = new System.Drawing.Point(200, 200);
            this.m_txtListNativeP.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListNativeP.m_strSaveField = "dictseqid_chr";
            this.m_txtListNativeP.m_strShowField = "dictname_vchr";
            this.m_txtListNativeP.m_strSQL = null;
            this.m_txtListNativeP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListNativeP.Name = "m_txtListNativeP";
            this.m_txtListNativeP.Size = new System.Drawing.Size(142, 26);
            this.m_txtListNativeP.TabIndex = 14;
            this.m_txtListNativeP.Text = "广东省";
            this.m_txtListNativeP.Visible = false;
            this.m_txtListNativeP.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListNativeP_ItemSelectedOK);
            this.m_txtListNativeP.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListNativeP_GetListDataSource);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(163, 274);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(64, 20);
            this.label36.TabIndex = 50;
            this.label36.Text = "籍      贯:";
            this.label36.Visible = false;
            // 
            // m_txtMotherCode
            // 
            this.m_txtMotherCode.BackColor = System.Drawing.Color.White;
            this.m_txtMotherCode.ContextMenuStrip = this.contextMenuStrip4;
            this.m_txtMotherCode.Location = new System.Drawing.Point(515, 272);
            this.m_txtMotherCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMotherCode.MaxLength = 10;
            this.m_txtMotherCode.Name = "m_txtMotherCode";
            this.m_txtMotherCode.ReadOnly = true;
            this.m_txtMotherCode.Size = new System.Drawing.Size(142, 26);
            this.m_txtMotherCode.TabIndex = 15;
            this.m_txtMotherCode.TabStop = false;
            this.m_txtMotherCode.Visible = false;
            this.m_txtMotherCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.BackColor = System.Drawing.Color.White;
            this.label69.Location = new System.Drawing.Point(439, 275);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 20);
            this.label69.TabIndex = 12;
            this.label69.Text = "母亲编号:";
            this.label69.Visible = false;
            // 
            // m_txtFatherCode
            // 
            this.m_txtFatherCode.BackColor = System.Drawing.Color.White;
            this.m_txtFatherCode.ContextMenuStrip = this.contextMenuStrip4;
            this.m_txtFatherCode.Location = new System.Drawing.Point(778, 193);
            this.m_txtFatherCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherCode.MaxLength = 10;
            this.m_txtFatherCode.Name = "m_txtFatherCode";
            this.m_txtFatherCode.ReadOnly = true;
            this.m_txtFatherCode.Size = new System.Drawing.Size(142, 26);
            this.m_txtFatherCode.TabIndex = 13;
            this.m_txtFatherCode.TabStop = false;
            this.m_txtFatherCode.Visible = false;
            this.m_txtFatherCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.White;
            this.label67.Location = new System.Drawing.Point(702, 195);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(68, 20);
            this.label67.TabIndex = 12;
            this.label67.Text = "父亲编号:";
            this.label67.Visible = false;
            // 
            // m_dtpDeathDate
            // 
            this.m_dtpDeathDate.BackColor = System.Drawing.Color.White;
            this.m_dtpDeathDate.Enabled = false;
            this.m_dtpDeathDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpDeathDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDeathDate.Location = new System.Drawing.Point(235, 192);
            this.m_dtpDeathDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpDeathDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpDeathDate.Mask = "0000年90月90日";
            this.m_dtpDeathDate.Name = "m_dtpDeathDate";
            this.m_dtpDeathDate.Size = new System.Drawing.Size(142, 26);
            this.m_dtpDeathDate.TabIndex = 11;
            this.m_dtpDeathDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpDeathDate.Visible = false;
            this.m_dtpDeathDate.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpDeathDate_MaskInputRejected);
            this.m_dtpDeathDate.TextChanged += new System.EventHandler(this.m_dtpCreateDat_TextChanged);
            this.m_dtpDeathDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(159, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 121;
            this.label8.Text = "死亡日期:";
            this.label8.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(449, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "户      主:";
            this.label3.Visible = false;
            // 
            // m_txtHousehold
            // 
            this.m_txtHousehold.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHousehold.Location = new System.Drawing.Point(523, 26);
            this.m_txtHousehold.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHousehold.Name = "m_txtHousehold";
            this.m_txtHousehold.ReadOnly = true;
            this.m_txtHousehold.Size = new System.Drawing.Size(150, 26);
            this.m_txtHousehold.TabIndex = 3;
            this.m_txtHousehold.TabStop = false;
            this.m_txtHousehold.Visible = false;
            // 
            // m_dtpActiveDate
            // 
            this.m_dtpActiveDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpActiveDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpActiveDate.Location = new System.Drawing.Point(524, 95);
            this.m_dtpActiveDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpActiveDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpActiveDate.Mask = "0000年90月90日";
            this.m_dtpActiveDate.Name = "m_dtpActiveDate";
            this.m_dtpActiveDate.Size = new System.Drawing.Size(151, 26);
            this.m_dtpActiveDate.TabIndex = 5;
            this.m_dtpActiveDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpActiveDate.Visible = false;
            this.m_dtpActiveDate.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpActiveDate_MaskInputRejected);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(447, 98);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(68, 20);
            this.label42.TabIndex = 10;
            this.label42.Text = "生效日期:";
            this.label42.Visible = false;
            // 
            // m_dtpLostDate
            // 
            this.m_dtpLostDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpLostDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpLostDate.Location = new System.Drawing.Point(797, 95);
            this.m_dtpLostDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpLostDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpLostDate.Mask = "0000年90月90日";
            this.m_dtpLostDate.Name = "m_dtpLostDate";
            this.m_dtpLostDate.Size = new System.Drawing.Size(153, 26);
            this.m_dtpLostDate.TabIndex = 6;
            this.m_dtpLostDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpLostDate.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(723, 98);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 20);
            this.label43.TabIndex = 10;
            this.label43.Text = "失效日期:";
            this.label43.Visible = false;
            // 
            // m_lblFatherName
            // 
            this.m_lblFatherName.AutoSize = true;
            this.m_lblFatherName.BackColor = System.Drawing.Color.White;
            this.m_lblFatherName.Location = new System.Drawing.Point(170, 99);
            this.m_lblFatherName.Name = "m_lblFatherName";
            this.m_lblFatherName.Size = new System.Drawing.Size(68, 20);
            this.m_lblFatherName.TabIndex = 12;
            this.m_lblFatherName.TabStop = true;
            this.m_lblFatherName.Text = "父亲姓名:";
            this.m_lblFatherName.Visible = false;
            this.m_lblFatherName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblFatherName_LinkClicked);
            // 
            // m_txtOldInhabitantCode
            // 
            this.m_txtOldInhabitantCode.Location = new System.Drawing.Point(244, 26);
            this.m_txtOldInhabitantCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtOldInhabitantCode.MaxLength = 20;
            this.m_txtOldInhabitantCode.Name = "m_txtOldInhabitantCode";
            this.m_txtOldInhabitantCode.Size = new System.Drawing.Size(150, 26);
            this.m_txtOldInhabitantCode.TabIndex = 2;
            this.m_txtOldInhabitantCode.Visible = false;
            this.m_txtOldInhabitantCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.BackColor = System.Drawing.Color.White;
            this.label89.Location = new System.Drawing.Point(171, 29);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(68, 20);
            this.label89.TabIndex = 12;
            this.label89.Text = "旧档案号:";
            this.label89.Visible = false;
            // 
            // m_txtFatherName
            // 
            this.m_txtFatherName.ContextMenuStrip = this.contextMenuStrip4;
            this.m_txtFatherName.Location = new System.Drawing.Point(244, 95);
            this.m_txtFatherName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFatherName.MaxLength = 10;
            this.m_txtFatherName.Name = "m_txtFatherName";
            this.m_txtFatherName.Size = new System.Drawing.Size(150, 26);
            this.m_txtFatherName.TabIndex = 4;
            this.m_txtFatherName.TabStop = false;
            this.m_txtFatherName.Visible = false;
            this.m_txtFatherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.Controls.Add(this.groupBox2);
            this.tabPage9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabPage9.Location = new System.Drawing.Point(4, 38);
            this.tabPage9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1192, 691);
            this.tabPage9.TabIndex = 3;
            this.tabPage9.Text = "手术史(0)";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(8, 5);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(979, 681);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1192, 691);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "外伤史(0)";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(1192, 691);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1192, 691);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "输血史(0)";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(1192, 691);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Location = new System.Drawing.Point(4, 38);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1192, 691);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "家族史(0)";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(7, 67);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Size = new System.Drawing.Size(979, 620);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Controls.Add(this.m_lsvHealthEducation);
            this.tabPage4.Location = new System.Drawing.Point(4, 38);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1192, 691);
            this.tabPage4.TabIndex = 7;
            this.tabPage4.Text = "健康宣教(0)";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.m_txtXCP);
            this.panel3.Controls.Add(this.m_txtCDCL);
            this.panel3.Controls.Add(this.m_txtTBRQ);
            this.panel3.Controls.Add(this.m_txtXJR);
            this.panel3.Controls.Add(this.m_txtHZHB);
            this.panel3.Controls.Add(this.m_txtHDXS);
            this.panel3.Controls.Add(this.m_txtFZR);
            this.panel3.Controls.Add(this.m_txtHDSJ);
            this.panel3.Controls.Add(this.m_txtCYRS);
            this.panel3.Controls.Add(this.m_txtZBDW);
            this.panel3.Controls.Add(this.m_txtHDDD);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label52);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.label54);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.label57);
            this.panel3.Controls.Add(this.m_txtHDPJ);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.label59);
            this.panel3.Controls.Add(this.label60);
            this.panel3.Controls.Add(this.m_txtHDYD);
            this.panel3.Controls.Add(this.m_txtCYR);
            this.panel3.Controls.Add(this.m_txtHDZT);
            this.panel3.Controls.Add(this.m_txtHDXJ);
            this.panel3.Controls.Add(this.label65);
            this.panel3.Controls.Add(this.label64);
            this.panel3.Controls.Add(this.label61);
            this.panel3.Controls.Add(this.label62);
            this.panel3.Controls.Add(this.label63);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(313, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(879, 691);
            this.panel3.TabIndex = 3;
            // 
            // m_txtXCP
            // 
            this.m_txtXCP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtXCP.BackColor = System.Drawing.Color.White;
            this.m_txtXCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtXCP.Location = new System.Drawing.Point(184, 137);
            this.m_txtXCP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXCP.Name = "m_txtXCP";
            this.m_txtXCP.ReadOnly = true;
            this.m_txtXCP.Size = new System.Drawing.Size(467, 26);
            this.m_txtXCP.TabIndex = 7;
            // 
            // m_txtCDCL
            // 
            this.m_txtCDCL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtCDCL.BackColor = System.Drawing.Color.White;
            this.m_txtCDCL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCDCL.Location = new System.Drawing.Point(99, 594);
            this.m_txtCDCL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCDCL.Name = "m_txtCDCL";
            this.m_txtCDCL.ReadOnly = true;
            this.m_txtCDCL.Size = new System.Drawing.Size(552, 26);
            this.m_txtCDCL.TabIndex = 13;
            // 
            // m_txtTBRQ
            // 
            this.m_txtTBRQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtTBRQ.BackColor = System.Drawing.Color.White;
            this.m_txtTBRQ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtTBRQ.Location = new System.Drawing.Point(299, 634);
            this.m_txtTBRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTBRQ.Name = "m_txtTBRQ";
            this.m_txtTBRQ.ReadOnly = true;
            this.m_txtTBRQ.Size = new System.Drawing.Size(135, 26);
            this.m_txtTBRQ.TabIndex = 14;
            // 
            // m_txtXJR
            // 
            this.m_txtXJR.BackColor = System.Drawing.Color.White;
            this.m_txtXJR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtXJR.Location = new System.Drawing.Point(398, 90);
            this.m_txtXJR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXJR.Name = "m_txtXJR";
            this.m_txtXJR.ReadOnly = true;
            this.m_txtXJR.Size = new System.Drawing.Size(135, 26);
            this.m_txtXJR.TabIndex = 5;
            // 
            // m_txtHZHB
            // 
            this.m_txtHZHB.BackColor = System.Drawing.Color.White;
            this.m_txtHZHB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHZHB.Location = new System.Drawing.Point(99, 90);
            this.m_txtHZHB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHZHB.Name = "m_txtHZHB";
            this.m_txtHZHB.ReadOnly = true;
            this.m_txtHZHB.Size = new System.Drawing.Size(198, 26);
            this.m_txtHZHB.TabIndex = 4;
            // 
            // m_txtHDXS
            // 
            this.m_txtHDXS.BackColor = System.Drawing.Color.White;
            this.m_txtHDXS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDXS.Location = new System.Drawing.Point(99, 50);
            this.m_txtHDXS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDXS.Name = "m_txtHDXS";
            this.m_txtHDXS.ReadOnly = true;
            this.m_txtHDXS.Size = new System.Drawing.Size(198, 26);
            this.m_txtHDXS.TabIndex = 2;
            // 
            // m_txtFZR
            // 
            this.m_txtFZR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtFZR.BackColor = System.Drawing.Color.White;
            this.m_txtFZR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtFZR.Location = new System.Drawing.Point(518, 634);
            this.m_txtFZR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFZR.Name = "m_txtFZR";
            this.m_txtFZR.ReadOnly = true;
            this.m_txtFZR.Size = new System.Drawing.Size(133, 26);
            this.m_txtFZR.TabIndex = 15;
            // 
            // m_txtHDSJ
            // 
            this.m_txtHDSJ.BackColor = System.Drawing.Color.White;
            this.m_txtHDSJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDSJ.Location = new System.Drawing.Point(99, 10);
            this.m_txtHDSJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDSJ.Name = "m_txtHDSJ";
            this.m_txtHDSJ.ReadOnly = true;
            this.m_txtHDSJ.Size = new System.Drawing.Size(198, 26);
            this.m_txtHDSJ.TabIndex = 0;
            // 
            // m_txtCYRS
            // 
            this.m_txtCYRS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtCYRS.BackColor = System.Drawing.Color.White;
            this.m_txtCYRS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCYRS.Location = new System.Drawing.Point(622, 90);
            this.m_txtCYRS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCYRS.Name = "m_txtCYRS";
            this.m_txtCYRS.ReadOnly = true;
            this.m_txtCYRS.Size = new System.Drawing.Size(29, 26);
            this.m_txtCYRS.TabIndex = 6;
            // 
            // m_txtZBDW
            // 
            this.m_txtZBDW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtZBDW.BackColor = System.Drawing.Color.White;
            this.m_txtZBDW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtZBDW.Location = new System.Drawing.Point(398, 50);
            this.m_txtZBDW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZBDW.Name = "m_txtZBDW";
            this.m_txtZBDW.ReadOnly = true;
            this.m_txtZBDW.Size = new System.Drawing.Size(253, 26);
            this.m_txtZBDW.TabIndex = 3;
            // 
            // m_txtHDDD
            // 
            this.m_txtHDDD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHDDD.BackColor = System.Drawing.Color.White;
            this.m_txtHDDD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDDD.Location = new System.Drawing.Point(398, 10);
            this.m_txtHDDD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDDD.Name = "m_txtHDDD";
            this.m_txtHDDD.ReadOnly = true;
            this.m_txtHDDD.Size = new System.Drawing.Size(253, 26);
            this.m_txtHDDD.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 470;
            this.label5.Text = "活动要点:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(25, 13);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(68, 20);
            this.label50.TabIndex = 463;
            this.label50.Text = "活动时间:";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(324, 13);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(68, 20);
            this.label52.TabIndex = 457;
            this.label52.Text = "活动地点:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(324, 93);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(66, 20);
            this.label53.TabIndex = 456;
            this.label53.Text = "宣  教 人:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(25, 93);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(68, 20);
            this.label54.TabIndex = 456;
            this.label54.Text = "合作伙伴:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(548, 93);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(68, 20);
            this.label55.TabIndex = 453;
            this.label55.Text = "参与人数:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(324, 53);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(68, 20);
            this.label56.TabIndex = 453;
            this.label56.Text = "主办单位:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(25, 53);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(68, 20);
            this.label57.TabIndex = 459;
            this.label57.Text = "活动形式:";
            // 
            // m_txtHDPJ
            // 
            this.m_txtHDPJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHDPJ.BackColor = System.Drawing.Color.White;
            this.m_txtHDPJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDPJ.Location = new System.Drawing.Point(99, 506);
            this.m_txtHDPJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDPJ.Multiline = true;
            this.m_txtHDPJ.Name = "m_txtHDPJ";
            this.m_txtHDPJ.ReadOnly = true;
            this.m_txtHDPJ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtHDPJ.Size = new System.Drawing.Size(552, 80);
            this.m_txtHDPJ.TabIndex = 12;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(25, 322);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(66, 20);
            this.label58.TabIndex = 458;
            this.label58.Text = "参  与 人:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(25, 392);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(68, 20);
            this.label59.TabIndex = 450;
            this.label59.Text = "活动小结:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(25, 140);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(152, 20);
            this.label60.TabIndex = 454;
            this.label60.Text = "宣传品发放种类及数量:\r\n";
            // 
            // m_txtHDYD
            // 
            this.m_txtHDYD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHDYD.BackColor = System.Drawing.Color.White;
            this.m_txtHDYD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDYD.Location = new System.Drawing.Point(99, 250);
            this.m_txtHDYD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDYD.Multiline = true;
            this.m_txtHDYD.Name = "m_txtHDYD";
            this.m_txtHDYD.ReadOnly = true;
            this.m_txtHDYD.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtHDYD.Size = new System.Drawing.Size(552, 61);
            this.m_txtHDYD.TabIndex = 9;
            // 
            // m_txtCYR
            // 
            this.m_txtCYR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtCYR.BackColor = System.Drawing.Color.White;
            this.m_txtCYR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCYR.Location = new System.Drawing.Point(99, 320);
            this.m_txtCYR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCYR.Multiline = true;
            this.m_txtCYR.Name = "m_txtCYR";
            this.m_txtCYR.ReadOnly = true;
            this.m_txtCYR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtCYR.Size = new System.Drawing.Size(552, 61);
            this.m_txtCYR.TabIndex = 10;
            // 
            // m_txtHDZT
            // 
            this.m_txtHDZT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHDZT.BackColor = System.Drawing.Color.White;
            this.m_txtHDZT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDZT.Location = new System.Drawing.Point(99, 180);
            this.m_txtHDZT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDZT.Multiline = true;
            this.m_txtHDZT.Name = "m_txtHDZT";
            this.m_txtHDZT.ReadOnly = true;
            this.m_txtHDZT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtHDZT.Size = new System.Drawing.Size(552, 61);
            this.m_txtHDZT.TabIndex = 8;
            // 
            // m_txtHDXJ
            // 
            this.m_txtHDXJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtHDXJ.BackColor = System.Drawing.Color.White;
            this.m_txtHDXJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtHDXJ.Location = new System.Drawing.Point(99, 390);
            this.m_txtHDXJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDXJ.Multiline = true;
            this.m_txtHDXJ.Name = "m_txtHDXJ";
            this.m_txtHDXJ.ReadOnly = true;
            this.m_txtHDXJ.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtHDXJ.Size = new System.Drawing.Size(552, 107);
            this.m_txtHDXJ.TabIndex = 11;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(461, 636);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(54, 20);
            this.label65.TabIndex = 451;
            this.label65.Text = "负责人:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(228, 637);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(68, 20);
            this.label64.TabIndex = 451;
            this.label64.Text = "填表日期:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(25, 597);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(68, 20);
            this.label61.TabIndex = 451;
            this.label61.Text = "存档材料:";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(25, 508);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 20);
            this.label62.TabIndex = 451;
            this.label62.Text = "活动评价:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(25, 182);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(68, 20);
            this.label63.TabIndex = 455;
            this.label63.Text = "活动主题:";
            // 
            // m_lsvHealthEducation
            // 
            this.m_lsvHealthEducation.BackColor = System.Drawing.Color.White;
            this.m_lsvHealthEducation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22});
            this.m_lsvHealthEducation.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lsvHealthEducation.FullRowSelect = true;
            this.m_lsvHealthEducation.GridLines = true;
            this.m_lsvHealthEducation.Location = new System.Drawing.Point(0, 0);
            this.m_lsvHealthEducation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvHealthEducation.Name = "m_lsvHealthEducation";
            this.m_lsvHealthEducation.OwnerDraw = true;
            this.m_lsvHealthEducation.Size = new System.Drawing.Size(313, 691);
            this.m_lsvHealthEducation.TabIndex = 2;
            this.m_lsvHealthEducation.UseCompatibleStateImageBehavior = false;
            this.m_lsvHealthEducation.View = System.Windows.Forms.View.Details;
            this.m_lsvHealthEducation.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvHealthEducation.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvHealthEducation.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvHealthEducation.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvHealthEducation.SelectedIndexChanged += new System.EventHandler(this.m_lsvHealthEducation_SelectedIndexChanged);
            this.m_lsvHealthEducation.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "活动日期";
            this.columnHeader21.Width = 80;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "活动主题";
            this.columnHeader22.Width = 150;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.groupBox8);
            this.tabPage5.Location = new System.Drawing.Point(4, 38);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1192, 691);
            this.tabPage5.TabIndex = 8;
            this.tabPage5.Text = "生活习惯(0)";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.White;
            this.groupBox8.Controls.Add(this.m_lsvHabit);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Size = new System.Drawing.Size(1192, 691);
            this.groupBox8.TabIndex = 308;
            this.groupBox8.TabStop = false;
            // 
            // m_lsvHabit
            // 
            this.m_lsvHabit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvHabit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader28,
            this.columnHeader33,
            this.columnHeader37,
            this.columnHeader38});
            this.m_lsvHabit.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvHabit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvHabit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvHabit.FullRowSelect = true;
            this.m_lsvHabit.GridLines = true;
            this.m_lsvHabit.HideSelection = false;
            this.m_lsvHabit.Location = new System.Drawing.Point(3, 23);
            this.m_lsvHabit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvHabit.MultiSelect = false;
            this.m_lsvHabit.Name = "m_lsvHabit";
            this.m_lsvHabit.OwnerDraw = true;
            this.m_lsvHabit.Size = new System.Drawing.Size(1186, 664);
            this.m_lsvHabit.TabIndex = 307;
            this.m_lsvHabit.UseCompatibleStateImageBehavior = false;
            this.m_lsvHabit.View = System.Windows.Forms.View.Details;
            this.m_lsvHabit.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvHabit.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvHabit.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvHabit.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvHabit.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvHabit.DoubleClick += new System.EventHandler(this.m_lsvHabit_DoubleClick);
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "习惯类型";
            this.columnHeader24.Width = 120;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "习惯名称";
            this.columnHeader28.Width = 250;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "开始时间";
            this.columnHeader33.Width = 110;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "结束时间";
            this.columnHeader37.Width = 110;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "备注";
            this.columnHeader38.Width = 230;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiAddHabit,
            this.m_tsmiModifyHabit,
            this.m_tsmiDelHabit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            // 
            // m_tsmiAddHabit
            // 
            this.m_tsmiAddHabit.Name = "m_tsmiAddHabit";
            this.m_tsmiAddHabit.Size = new System.Drawing.Size(136, 22);
            this.m_tsmiAddHabit.Text = "快速添加(&A)";
            this.m_tsmiAddHabit.Click += new System.EventHandler(this.m_tsmiAddHabit_Click);
            // 
            // m_tsmiModifyHabit
            // 
            this.m_tsmiModifyHabit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tsmiModifyHabit.Name = "m_tsmiModifyHabit";
            this.m_tsmiModifyHabit.Size = new System.Drawing.Size(136, 22);
            this.m_tsmiModifyHabit.Text = "编辑(&E)";
            this.m_tsmiModifyHabit.Click += new System.EventHandler(this.m_tsmiModifyHabit_Click);
            // 
            // m_tsmiDelHabit
            // 
            this.m_tsmiDelHabit.Name = "m_tsmiDelHabit";
            this.m_tsmiDelHabit.Size = new System.Drawing.Size(136, 22);
            this.m_tsmiDelHabit.Text = "删除(&E)";
            this.m_tsmiDelHabit.Click += new System.EventHandler(this.m_tsmiDelHabit_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.White;
            this.tabPage10.Controls.Add(this.groupBox9);
            this.tabPage10.Controls.Add(this.groupBox10);
            this.tabPage10.Location = new System.Drawing.Point(4, 38);
            this.tabPage10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1192, 691);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "体检计划(0)";
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.White;
            this.groupBox9.Controls.Add(this.m_dgvCheckSchemeHistory);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox9.Size = new System.Drawing.Size(609, 691);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "体检计划列表";
            // 
            // m_dgvCheckSchemeHistory
            // 
            this.m_dgvCheckSchemeHistory.AllowUserToAddRows = false;
            this.m_dgvCheckSchemeHistory.AllowUserToDeleteRows = false;
            this.m_dgvCheckSchemeHistory.AllowUserToResizeRows = false;
            this.m_dgvCheckSchemeHistory.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckSchemeHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckSchemeHistory.ColumnHeadersHeight = 30;
            this.m_dgvCheckSchemeHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckSchemeHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkschemeid,
            this.checkschemetype,
            this.checkschemecommunity,
            this.diseasename,
            this.checkschemeadd,
            this.checkschemestarttime,
            this.checkschemeendtime});
            this.m_dgvCheckSchemeHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCheckSchemeHistory.EnableHeadersVisualStyles = false;
            this.m_dgvCheckSchemeHistory.Location = new System.Drawing.Point(3, 23);
            this.m_dgvCheckSchemeHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCheckSchemeHistory.MultiSelect = false;
            this.m_dgvCheckSchemeHistory.Name = "m_dgvCheckSchemeHistory";
            this.m_dgvCheckSchemeHistory.ReadOnly = true;
            this.m_dgvCheckSchemeHistory.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgvCheckSchemeHistory.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvCheckSchemeHistory.RowTemplate.Height = 23;
            this.m_dgvCheckSchemeHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckSchemeHistory.Size = new System.Drawing.Size(603, 664);
            this.m_dgvCheckSchemeHistory.TabIndex = 302;
            this.m_dgvCheckSchemeHistory.SelectionChanged += new System.EventHandler(this.m_dgvCheckSchemeHistory_SelectionChanged);
            // 
            // checkschemeid
            // 
            this.checkschemeid.DataPropertyName = "checkschemeid_chr";
            this.checkschemeid.HeaderText = "体检计划号";
            this.checkschemeid.Name = "checkschemeid";
            this.checkschemeid.ReadOnly = true;
            this.checkschemeid.Width = 130;
            // 
            // checkschemetype
            // 
            this.checkschemetype.DataPropertyName = "checktypename_vchr";
            this.checkschemetype.HeaderText = "体检类别";
            this.checkschemetype.Name = "checkschemetype";
            this.checkschemetype.ReadOnly = true;
            // 
            // checkschemecommunity
            // 
            this.checkschemecommunity.DataPropertyName = "communityname_vchr";
            this.checkschemecommunity.HeaderText = "所属社区";
            this.checkschemecommunity.Name = "checkschemecommunity";
            this.checkschemecommunity.ReadOnly = true;
            // 
            // diseasename
            // 
            this.diseasename.DataPropertyName = "diseasename_vchr";
            this.diseasename.HeaderText = "疾病名称";
            this.diseasename.Name = "diseasename";
            this.diseasename.ReadOnly = true;
            // 
            // checkschemeadd
            // 
            this.checkschemeadd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.checkschemeadd.DataPropertyName = "checkaddress_vchr";
            this.checkschemeadd.HeaderText = "体检地点";
            this.checkschemeadd.Name = "checkschemeadd";
            this.checkschemeadd.ReadOnly = true;
            this.checkschemeadd.Width = 90;
            // 
            // checkschemestarttime
            // 
            this.checkschemestarttime.DataPropertyName = "startdate_dat";
            this.checkschemestarttime.HeaderText = "开始时间";
            this.checkschemestarttime.Name = "checkschemestarttime";
            this.checkschemestarttime.ReadOnly = true;
            // 
            // checkschemeendtime
            // 
            this.checkschemeendtime.DataPropertyName = "enddate_dat";
            this.checkschemeendtime.HeaderText = "结束时间";
            this.checkschemeendtime.Name = "checkschemeendtime";
            this.checkschemeendtime.ReadOnly = true;
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.White;
            this.groupBox10.Controls.Add(this.m_dgvCheckResult);
            this.groupBox10.Controls.Add(this.panel4);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox10.Location = new System.Drawing.Point(609, 0);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox10.Size = new System.Drawing.Size(583, 691);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "体检结果";
            // 
            // m_dgvCheckResult
            // 
            this.m_dgvCheckResult.AllowUserToAddRows = false;
            this.m_dgvCheckResult.AllowUserToDeleteRows = false;
            this.m_dgvCheckResult.AllowUserToResizeRows = false;
            this.m_dgvCheckResult.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckResult.ColumnHeadersHeight = 30;
            this.m_dgvCheckResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCheckItem,
            this.m_colCheckResult,
            this.m_colNotify,
            this.m_colReamrk});
            this.m_dgvCheckResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCheckResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCheckResult.EnableHeadersVisualStyles = false;
            this.m_dgvCheckResult.Location = new System.Drawing.Point(3, 23);
            this.m_dgvCheckResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCheckResult.MultiSelect = false;
            this.m_dgvCheckResult.Name = "m_dgvCheckResult";
            this.m_dgvCheckResult.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_dgvCheckResult.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvCheckResult.RowTemplate.Height = 23;
            this.m_dgvCheckResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckResult.Size = new System.Drawing.Size(577, 348);
            this.m_dgvCheckResult.TabIndex = 0;
            // 
            // m_colCheckItem
            // 
            this.m_colCheckItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colCheckItem.DataPropertyName = "itemname_vchr";
            this.m_colCheckItem.HeaderText = "项目名称";
            this.m_colCheckItem.Name = "m_colCheckItem";
            this.m_colCheckItem.ReadOnly = true;
            // 
            // m_colCheckResult
            // 
            this.m_colCheckResult.DataPropertyName = "checkedresult_vchr";
            this.m_colCheckResult.HeaderText = "检查结果";
            this.m_colCheckResult.MaxInputLength = 50;
            this.m_colCheckResult.Name = "m_colCheckResult";
            this.m_colCheckResult.ReadOnly = true;
            this.m_colCheckResult.Width = 120;
            // 
            // m_colNotify
            // 
            this.m_colNotify.DataPropertyName = "itemunit_vchr";
            this.m_colNotify.HeaderText = "单位";
            this.m_colNotify.Name = "m_colNotify";
            this.m_colNotify.ReadOnly = true;
            this.m_colNotify.Width = 50;
            // 
            // m_colReamrk
            // 
            this.m_colReamrk.DataPropertyName = "remark_vchr";
            this.m_colReamrk.HeaderText = "备注";
            this.m_colReamrk.Name = "m_colReamrk";
            this.m_colReamrk.ReadOnly = true;
            this.m_colReamrk.Width = 140;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.label51);
            this.panel4.Controls.Add(this.m_txtCheckOther);
            this.panel4.Controls.Add(this.m_txtDiagnose);
            this.panel4.Controls.Add(this.m_txtCureOption);
            this.panel4.Controls.Add(this.m_txtDoctorName);
            this.panel4.Controls.Add(this.m_txtCheckDate);
            this.panel4.Controls.Add(this.m_txtTreamment);
            this.panel4.Controls.Add(this.label68);
            this.panel4.Controls.Add(this.label70);
            this.panel4.Controls.Add(this.label71);
            this.panel4.Controls.Add(this.label72);
            this.panel4.Controls.Add(this.label73);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 371);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(577, 316);
            this.panel4.TabIndex = 302;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(19, 19);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(68, 20);
            this.label51.TabIndex = 300;
            this.label51.Text = "其他检查:";
            // 
            // m_txtCheckOther
            // 
            this.m_txtCheckOther.AccessibleDescription = "";
            this.m_txtCheckOther.BackColor = System.Drawing.Color.White;
            this.m_txtCheckOther.Location = new System.Drawing.Point(99, 17);
            this.m_txtCheckOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckOther.MaxLength = 2000;
            this.m_txtCheckOther.Multiline = true;
            this.m_txtCheckOther.Name = "m_txtCheckOther";
            this.m_txtCheckOther.ReadOnly = true;
            this.m_txtCheckOther.Size = new System.Drawing.Size(449, 78);
            this.m_txtCheckOther.TabIndex = 0;
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.AccessibleDescription = "";
            this.m_txtDiagnose.BackColor = System.Drawing.Color.White;
            this.m_txtDiagnose.Location = new System.Drawing.Point(99, 103);
            this.m_txtDiagnose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.ReadOnly = true;
            this.m_txtDiagnose.Size = new System.Drawing.Size(449, 26);
            this.m_txtDiagnose.TabIndex = 1;
            // 
            // m_txtCureOption
            // 
            this.m_txtCureOption.AccessibleDescription = "";
            this.m_txtCureOption.BackColor = System.Drawing.Color.White;
            this.m_txtCureOption.Location = new System.Drawing.Point(99, 137);
            this.m_txtCureOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCureOption.MaxLength = 2000;
            this.m_txtCureOption.Multiline = true;
            this.m_txtCureOption.Name = "m_txtCureOption";
            this.m_txtCureOption.ReadOnly = true;
            this.m_txtCureOption.Size = new System.Drawing.Size(449, 78);
            this.m_txtCureOption.TabIndex = 2;
            // 
            // m_txtDoctorName
            // 
            this.m_txtDoctorName.AccessibleDescription = "";
            this.m_txtDoctorName.BackColor = System.Drawing.Color.White;
            this.m_txtDoctorName.Location = new System.Drawing.Point(440, 264);
            this.m_txtDoctorName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDoctorName.MaxLength = 1000;
            this.m_txtDoctorName.Name = "m_txtDoctorName";
            this.m_txtDoctorName.ReadOnly = true;
            this.m_txtDoctorName.Size = new System.Drawing.Size(108, 26);
            this.m_txtDoctorName.TabIndex = 5;
            // 
            // m_txtCheckDate
            // 
            this.m_txtCheckDate.AccessibleDescription = "";
            this.m_txtCheckDate.BackColor = System.Drawing.Color.White;
            this.m_txtCheckDate.Location = new System.Drawing.Point(229, 264);
            this.m_txtCheckDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckDate.MaxLength = 1000;
        }
    }
}
