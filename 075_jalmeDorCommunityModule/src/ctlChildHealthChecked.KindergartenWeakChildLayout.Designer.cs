using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChildHealthChecked
    {
        private void InitializeComponentPart3()
        {
            // 
            // m_colValResult
            // 
            this.m_colValResult.DataPropertyName = "M_strResult";
            this.m_colValResult.HeaderText = "矫治结果";
            this.m_colValResult.Name = "m_colValResult";
            this.m_colValResult.Width = 70;
            // 
            // m_colValDocSign
            // 
            this.m_colValDocSign.DataPropertyName = "M_strCheckedDoctor";
            this.m_colValDocSign.HeaderText = "医生签名";
            this.m_colValDocSign.Name = "m_colValDocSign";
            this.m_colValDocSign.Width = 75;
            // 
            // m_colValetuSeqid
            // 
            this.m_colValetuSeqid.DataPropertyName = "M_lngSeqid";
            this.m_colValetuSeqid.HeaderText = "Seqid";
            this.m_colValetuSeqid.Name = "m_colValetuSeqid";
            this.m_colValetuSeqid.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.m_txtValDiagnose);
            this.panel3.Controls.Add(this.m_txtValOpinion);
            this.panel3.Controls.Add(this.m_txtValCheckedCase);
            this.panel3.Controls.Add(this.m_txtListEntryPersonTRE);
            this.panel3.Controls.Add(this.m_lbEntryPersonTRE);
            this.panel3.Controls.Add(this.m_cboValResult);
            this.panel3.Controls.Add(this.m_txtListValDocSign);
            this.panel3.Controls.Add(this.m_txtListValClassify);
            this.panel3.Controls.Add(this.m_txtListValType);
            this.panel3.Controls.Add(this.m_dtpValSureDat);
            this.panel3.Controls.Add(this.m_dtpValCheckedDat);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label48);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(978, 220);
            this.panel3.TabIndex = 0;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // m_txtValDiagnose
            // 
            this.m_txtValDiagnose.AccessibleDescription = "体弱儿管理>>诊断";
            this.m_txtValDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtValDiagnose.Location = new System.Drawing.Point(695, 11);
            this.m_txtValDiagnose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtValDiagnose.Name = "m_txtValDiagnose";
            this.m_txtValDiagnose.Size = new System.Drawing.Size(262, 74);
            this.m_txtValDiagnose.TabIndex = 6;
            this.m_txtValDiagnose.Text = "";
            // 
            // m_txtValOpinion
            // 
            this.m_txtValOpinion.AccessibleDescription = "体弱儿管理>>指导和处理意见";
            this.m_txtValOpinion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtValOpinion.Location = new System.Drawing.Point(378, 98);
            this.m_txtValOpinion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtValOpinion.Name = "m_txtValOpinion";
            this.m_txtValOpinion.Size = new System.Drawing.Size(578, 74);
            this.m_txtValOpinion.TabIndex = 7;
            this.m_txtValOpinion.Text = "";
            // 
            // m_txtValCheckedCase
            // 
            this.m_txtValCheckedCase.AccessibleDescription = "体弱儿管理>>体检/临床表现";
            this.m_txtValCheckedCase.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtValCheckedCase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtValCheckedCase.Location = new System.Drawing.Point(378, 11);
            this.m_txtValCheckedCase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtValCheckedCase.Name = "m_txtValCheckedCase";
            this.m_txtValCheckedCase.Size = new System.Drawing.Size(256, 74);
            this.m_txtValCheckedCase.TabIndex = 5;
            this.m_txtValCheckedCase.Text = "";
            // 
            // m_txtListEntryPersonTRE
            // 
            this.m_txtListEntryPersonTRE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonTRE.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListEntryPersonTRE.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonTRE.Location = new System.Drawing.Point(771, 184);
            this.m_txtListEntryPersonTRE.m_blnFocuseShow = true;
            this.m_txtListEntryPersonTRE.m_blnIsReGetData = false;
            this.m_txtListEntryPersonTRE.m_blnPagination = true;
            this.m_txtListEntryPersonTRE.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonTRE.m_dtbDataSourse = null;
            this.m_txtListEntryPersonTRE.m_intDelayTime = 100;
            this.m_txtListEntryPersonTRE.m_intPageRows = 10;
            this.m_txtListEntryPersonTRE.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Centre;
            this.m_txtListEntryPersonTRE.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListEntryPersonTRE.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPersonTRE.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonTRE.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonTRE.m_strSQL = null;
            this.m_txtListEntryPersonTRE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonTRE.Name = "m_txtListEntryPersonTRE";
            this.m_txtListEntryPersonTRE.Size = new System.Drawing.Size(165, 23);
            this.m_txtListEntryPersonTRE.TabIndex = 9;
            this.m_txtListEntryPersonTRE.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPersonTRE_GetListDataSource);
            // 
            // m_lbEntryPersonTRE
            // 
            this.m_lbEntryPersonTRE.AutoSize = true;
            this.m_lbEntryPersonTRE.Location = new System.Drawing.Point(705, 187);
            this.m_lbEntryPersonTRE.Name = "m_lbEntryPersonTRE";
            this.m_lbEntryPersonTRE.Size = new System.Drawing.Size(54, 20);
            this.m_lbEntryPersonTRE.TabIndex = 16;
            this.m_lbEntryPersonTRE.Text = "录入者:";
            // 
            // m_cboValResult
            // 
            this.m_cboValResult.FormattingEnabled = true;
            this.m_cboValResult.Items.AddRange(new object[] {
            "",
            "治愈",
            "好转",
            "正常"});
            this.m_cboValResult.Location = new System.Drawing.Point(108, 182);
            this.m_cboValResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboValResult.Name = "m_cboValResult";
            this.m_cboValResult.Size = new System.Drawing.Size(156, 28);
            this.m_cboValResult.TabIndex = 4;
            // 
            // m_txtListValDocSign
            // 
            this.m_txtListValDocSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListValDocSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListValDocSign.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListValDocSign.Location = new System.Drawing.Point(514, 184);
            this.m_txtListValDocSign.m_blnFocuseShow = true;
            this.m_txtListValDocSign.m_blnIsReGetData = false;
            this.m_txtListValDocSign.m_blnPagination = true;
            this.m_txtListValDocSign.m_BlnSendTabSelectOK = true;
            this.m_txtListValDocSign.m_dtbDataSourse = null;
            this.m_txtListValDocSign.m_intDelayTime = 100;
            this.m_txtListValDocSign.m_intPageRows = 10;
            this.m_txtListValDocSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListValDocSign.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListValDocSign.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListValDocSign.m_strSaveField = "empid_chr";
            this.m_txtListValDocSign.m_strShowField = "lastname_vchr";
            this.m_txtListValDocSign.m_strSQL = null;
            this.m_txtListValDocSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListValDocSign.Name = "m_txtListValDocSign";
            this.m_txtListValDocSign.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.m_txtListValDocSign.Size = new System.Drawing.Size(165, 23);
            this.m_txtListValDocSign.TabIndex = 8;
            this.m_txtListValDocSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListValDocSign_GetListDataSource);
            // 
            // m_txtListValClassify
            // 
            this.m_txtListValClassify.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListValClassify.Location = new System.Drawing.Point(108, 97);
            this.m_txtListValClassify.m_blnFocuseShow = true;
            this.m_txtListValClassify.m_blnIsReGetData = false;
            this.m_txtListValClassify.m_blnPagination = false;
            this.m_txtListValClassify.m_BlnSendTabSelectOK = true;
            this.m_txtListValClassify.m_dtbDataSourse = null;
            this.m_txtListValClassify.m_intDelayTime = 100;
            this.m_txtListValClassify.m_intPageRows = 10;
            this.m_txtListValClassify.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListValClassify.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListValClassify.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtListValClassify.m_strSaveField = "dictseqid_chr";
            this.m_txtListValClassify.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListValClassify.m_strSQL = null;
            this.m_txtListValClassify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListValClassify.Name = "m_txtListValClassify";
            this.m_txtListValClassify.Size = new System.Drawing.Size(156, 26);
            this.m_txtListValClassify.TabIndex = 2;
            this.m_txtListValClassify.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListValClassify_GetListDataSource);
            // 
            // m_txtListValType
            // 
            this.m_txtListValType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListValType.Location = new System.Drawing.Point(108, 55);
            this.m_txtListValType.m_blnFocuseShow = true;
            this.m_txtListValType.m_blnIsReGetData = false;
            this.m_txtListValType.m_blnPagination = false;
            this.m_txtListValType.m_BlnSendTabSelectOK = true;
            this.m_txtListValType.m_dtbDataSourse = null;
            this.m_txtListValType.m_intDelayTime = 100;
            this.m_txtListValType.m_intPageRows = 10;
            this.m_txtListValType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListValType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListValType.m_strFieldsArr = new string[] {
        "DICTID_CHR",
        "DICTNAME_VCHR"};
            this.m_txtListValType.m_strSaveField = "dictseqid_chr";
            this.m_txtListValType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListValType.m_strSQL = null;
            this.m_txtListValType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListValType.Name = "m_txtListValType";
            this.m_txtListValType.Size = new System.Drawing.Size(156, 26);
            this.m_txtListValType.TabIndex = 1;
            this.m_txtListValType.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListValType_ItemSelectedOK);
            this.m_txtListValType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListValType_GetListDataSource);
            // 
            // m_dtpValSureDat
            // 
            this.m_dtpValSureDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpValSureDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpValSureDat.Location = new System.Drawing.Point(108, 140);
            this.m_dtpValSureDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DefaultDateFormat;
            this.m_dtpValSureDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpValSureDat.Mask = "0000年90月90日";
            this.m_dtpValSureDat.Name = "m_dtpValSureDat";
            this.m_dtpValSureDat.ReadOnly = true;
            this.m_dtpValSureDat.Size = new System.Drawing.Size(156, 26);
            this.m_dtpValSureDat.TabIndex = 3;
            this.m_dtpValSureDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpValCheckedDat
            // 
            this.m_dtpValCheckedDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpValCheckedDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpValCheckedDat.Location = new System.Drawing.Point(108, 11);
            this.m_dtpValCheckedDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DefaultDateFormat;
            this.m_dtpValCheckedDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpValCheckedDat.Mask = "0000年90月90日";
            this.m_dtpValCheckedDat.Name = "m_dtpValCheckedDat";
            this.m_dtpValCheckedDat.Size = new System.Drawing.Size(156, 26);
            this.m_dtpValCheckedDat.TabIndex = 0;
            this.m_dtpValCheckedDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpValCheckedDat.TextChanged += new System.EventHandler(this.m_dtpValCheckedDat_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(648, 35);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(37, 20);
            this.label39.TabIndex = 8;
            this.label39.Text = "诊断";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(296, 106);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(65, 40);
            this.label50.TabIndex = 10;
            this.label50.Text = "指导以及\r\n处理意见";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(18, 100);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(81, 20);
            this.label38.TabIndex = 4;
            this.label38.Text = "分           类";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(291, 27);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(78, 50);
            this.label49.TabIndex = 6;
            this.label49.Text = "体检情况/临床表现";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 57);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(85, 20);
            this.label37.TabIndex = 2;
            this.label37.Text = "*体弱儿类型";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(434, 187);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(68, 20);
            this.label42.TabIndex = 14;
            this.label42.Text = "医生签名:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(21, 185);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(77, 20);
            this.label41.TabIndex = 12;
            this.label41.Text = "矫 治 结 果";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(16, 142);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(83, 20);
            this.label40.TabIndex = 6;
            this.label40.Text = "第一次 确诊";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(21, 13);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(79, 20);
            this.label48.TabIndex = 0;
            this.label48.Text = "* 检查 日期";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Location = new System.Drawing.Point(4, 38);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(978, 464);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "儿童入托(幼)儿园健康检查表";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.m_txtListEntryPersonETRT);
            this.panel4.Controls.Add(this.m_lbEntryPersonETRT);
            this.panel4.Controls.Add(this.m_txtListKinDocSign);
            this.panel4.Controls.Add(this.m_dtpKinCheckedDat);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox6);
            this.panel4.Controls.Add(this.label74);
            this.panel4.Controls.Add(this.label76);
            this.panel4.Controls.Add(this.label77);
            this.panel4.Controls.Add(this.label75);
            this.panel4.Controls.Add(this.m_cboKinDoctorOpinion);
            this.panel4.Controls.Add(this.label73);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(978, 464);
            this.panel4.TabIndex = 0;
            // 
            // m_txtListEntryPersonETRT
            // 
            this.m_txtListEntryPersonETRT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonETRT.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListEntryPersonETRT.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonETRT.Location = new System.Drawing.Point(808, 382);
            this.m_txtListEntryPersonETRT.m_blnFocuseShow = true;
            this.m_txtListEntryPersonETRT.m_blnIsReGetData = false;
            this.m_txtListEntryPersonETRT.m_blnPagination = true;
            this.m_txtListEntryPersonETRT.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonETRT.m_dtbDataSourse = null;
            this.m_txtListEntryPersonETRT.m_intDelayTime = 100;
            this.m_txtListEntryPersonETRT.m_intPageRows = 10;
            this.m_txtListEntryPersonETRT.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtListEntryPersonETRT.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListEntryPersonETRT.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPersonETRT.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonETRT.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonETRT.m_strSQL = null;
            this.m_txtListEntryPersonETRT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonETRT.Name = "m_txtListEntryPersonETRT";
            this.m_txtListEntryPersonETRT.Size = new System.Drawing.Size(148, 23);
            this.m_txtListEntryPersonETRT.TabIndex = 5;
            this.m_txtListEntryPersonETRT.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListEntryPersonETRT_GetListDataSource);
            // 
            // m_lbEntryPersonETRT
            // 
            this.m_lbEntryPersonETRT.AutoSize = true;
            this.m_lbEntryPersonETRT.Location = new System.Drawing.Point(745, 383);
            this.m_lbEntryPersonETRT.Name = "m_lbEntryPersonETRT";
            this.m_lbEntryPersonETRT.Size = new System.Drawing.Size(59, 20);
            this.m_lbEntryPersonETRT.TabIndex = 10;
            this.m_lbEntryPersonETRT.Text = "录 入 者";
            // 
            // m_txtListKinDocSign
            // 
            this.m_txtListKinDocSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListKinDocSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.IndexStart;
            this.m_txtListKinDocSign.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListKinDocSign.Location = new System.Drawing.Point(569, 382);
            this.m_txtListKinDocSign.m_blnFocuseShow = true;
            this.m_txtListKinDocSign.m_blnIsReGetData = false;
            this.m_txtListKinDocSign.m_blnPagination = true;
            this.m_txtListKinDocSign.m_BlnSendTabSelectOK = true;
            this.m_txtListKinDocSign.m_dtbDataSourse = null;
            this.m_txtListKinDocSign.m_intDelayTime = 100;
            this.m_txtListKinDocSign.m_intPageRows = 10;
            this.m_txtListKinDocSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.UpLeft;
            this.m_txtListKinDocSign.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListKinDocSign.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListKinDocSign.m_strSaveField = "empid_chr";
            this.m_txtListKinDocSign.m_strShowField = "lastname_vchr";
            this.m_txtListKinDocSign.m_strSQL = null;
            this.m_txtListKinDocSign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListKinDocSign.Name = "m_txtListKinDocSign";
            this.m_txtListKinDocSign.Size = new System.Drawing.Size(161, 23);
            this.m_txtListKinDocSign.TabIndex = 4;
            this.m_txtListKinDocSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListKinDocSign_GetListDataSource);
            // 
            // m_dtpKinCheckedDat
            // 
            this.m_dtpKinCheckedDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpKinCheckedDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpKinCheckedDat.Location = new System.Drawing.Point(809, 415);
            this.m_dtpKinCheckedDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DefaultDateFormat;
            this.m_dtpKinCheckedDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpKinCheckedDat.Mask = "0000年90月90日";
            this.m_dtpKinCheckedDat.Name = "m_dtpKinCheckedDat";
            this.m_dtpKinCheckedDat.Size = new System.Drawing.Size(147, 26);
            this.m_dtpKinCheckedDat.TabIndex = 6;
            this.m_dtpKinCheckedDat.ValidatingType = typeof(System.DateTime);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cboKinOther2);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label72);
            this.groupBox2.Controls.Add(this.label71);
            this.groupBox2.Controls.Add(this.label70);
            this.groupBox2.Controls.Add(this.label96);
            this.groupBox2.Controls.Add(this.label69);
            this.groupBox2.Controls.Add(this.m_cbotalkal);
            this.groupBox2.Controls.Add(this.m_cboKinLiverAct);
            this.groupBox2.Controls.Add(this.m_cboBGZAM);
            this.groupBox2.Controls.Add(this.m_cboKinVirusLiver);
            this.groupBox2.Controls.Add(this.m_cboKinHypochromia);
            this.groupBox2.Location = new System.Drawing.Point(8, 268);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(959, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "辅助检查";
            // 
            // m_cboKinOther2
            // 
            this.m_cboKinOther2.AccessibleDescription = "";
            this.m_cboKinOther2.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinOther2.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinOther2.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinOther2.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinOther2.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinOther2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinOther2.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinOther2.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther2.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinOther2.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinOther2.Location = new System.Drawing.Point(265, 60);
            this.m_cboKinOther2.m_BlnEnableItemEventMenu = true;
            this.m_cboKinOther2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinOther2.MaxLength = 30;
            this.m_cboKinOther2.Name = "m_cboKinOther2";
            this.m_cboKinOther2.SelectedIndex = -1;
            this.m_cboKinOther2.SelectedItem = null;
            this.m_cboKinOther2.SelectionStart = 0;
            this.m_cboKinOther2.Size = new System.Drawing.Size(680, 26);
            this.m_cboKinOther2.TabIndex = 9;
            this.m_cboKinOther2.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinOther2.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther2.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinOther2.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinOther2.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinOther2.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(722, 28);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(93, 20);
            this.label34.TabIndex = 6;
            this.label34.Text = "骨碱性磷酸酶";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(223, 62);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(37, 20);
            this.label72.TabIndex = 8;
            this.label72.Text = "其他";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(485, 28);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(51, 20);
            this.label71.TabIndex = 4;
            this.label71.Text = "肝功能";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(223, 28);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(79, 20);
            this.label70.TabIndex = 2;
            this.label70.Text = "乙肝两对半";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(7, 62);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(79, 20);
            this.label96.TabIndex = 0;
            this.label96.Text = "谷丙转氨酶";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(22, 28);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(65, 20);
            this.label69.TabIndex = 0;
            this.label69.Text = "血红蛋白";
            // 
            // m_cbotalkal
            // 
            this.m_cbotalkal.AccessibleDescription = "";
            this.m_cbotalkal.BorderColor = System.Drawing.Color.Silver;
            this.m_cbotalkal.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cbotalkal.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cbotalkal.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cbotalkal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cbotalkal.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cbotalkal.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cbotalkal.ListBackColor = System.Drawing.Color.White;
            this.m_cbotalkal.ListForeColor = System.Drawing.Color.Black;
            this.m_cbotalkal.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cbotalkal.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cbotalkal.Location = new System.Drawing.Point(819, 26);
            this.m_cbotalkal.m_BlnEnableItemEventMenu = true;
            this.m_cbotalkal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbotalkal.MaxLength = 30;
            this.m_cbotalkal.Name = "m_cbotalkal";
            this.m_cbotalkal.SelectedIndex = -1;
            this.m_cbotalkal.SelectedItem = null;
            this.m_cbotalkal.SelectionStart = 0;
            this.m_cbotalkal.Size = new System.Drawing.Size(126, 26);
            this.m_cbotalkal.TabIndex = 7;
            this.m_cbotalkal.TextBackColor = System.Drawing.Color.White;
            this.m_cbotalkal.TextForeColor = System.Drawing.Color.Black;
            this.m_cbotalkal.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cbotalkal.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cbotalkal.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cbotalkal.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLiverAct
            // 
            this.m_cboKinLiverAct.AccessibleDescription = "";
            this.m_cboKinLiverAct.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLiverAct.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLiverAct.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLiverAct.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiverAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLiverAct.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLiverAct.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLiverAct.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLiverAct.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiverAct.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLiverAct.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLiverAct.Location = new System.Drawing.Point(541, 26);
            this.m_cboKinLiverAct.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLiverAct.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLiverAct.MaxLength = 50;
            this.m_cboKinLiverAct.Name = "m_cboKinLiverAct";
            this.m_cboKinLiverAct.SelectedIndex = -1;
            this.m_cboKinLiverAct.SelectedItem = null;
            this.m_cboKinLiverAct.SelectionStart = 0;
            this.m_cboKinLiverAct.Size = new System.Drawing.Size(165, 26);
            this.m_cboKinLiverAct.TabIndex = 5;
            this.m_cboKinLiverAct.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLiverAct.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiverAct.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLiverAct.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLiverAct.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLiverAct.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboBGZAM
            // 
            this.m_cboBGZAM.AccessibleDescription = "";
            this.m_cboBGZAM.BorderColor = System.Drawing.Color.Silver;
            this.m_cboBGZAM.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboBGZAM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBGZAM.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBGZAM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBGZAM.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBGZAM.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBGZAM.ListBackColor = System.Drawing.Color.White;
            this.m_cboBGZAM.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBGZAM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBGZAM.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBGZAM.Location = new System.Drawing.Point(92, 60);
            this.m_cboBGZAM.m_BlnEnableItemEventMenu = true;
            this.m_cboBGZAM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboBGZAM.MaxLength = 4;
            this.m_cboBGZAM.Name = "m_cboBGZAM";
            this.m_cboBGZAM.SelectedIndex = -1;
            this.m_cboBGZAM.SelectedItem = null;
            this.m_cboBGZAM.SelectionStart = 0;
            this.m_cboBGZAM.Size = new System.Drawing.Size(114, 26);
            this.m_cboBGZAM.TabIndex = 8;
            this.m_cboBGZAM.TextBackColor = System.Drawing.Color.White;
            this.m_cboBGZAM.TextForeColor = System.Drawing.Color.Black;
            this.m_cboBGZAM.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboBGZAM.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboBGZAM.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboBGZAM.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinVirusLiver
            // 
            this.m_cboKinVirusLiver.AccessibleDescription = "";
            this.m_cboKinVirusLiver.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinVirusLiver.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinVirusLiver.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinVirusLiver.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinVirusLiver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinVirusLiver.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinVirusLiver.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinVirusLiver.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinVirusLiver.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinVirusLiver.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinVirusLiver.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinVirusLiver.Location = new System.Drawing.Point(307, 26);
            this.m_cboKinVirusLiver.m_BlnEnableItemEventMenu = true;
            this.m_cboKinVirusLiver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinVirusLiver.MaxLength = 50;
            this.m_cboKinVirusLiver.Name = "m_cboKinVirusLiver";
            this.m_cboKinVirusLiver.SelectedIndex = -1;
            this.m_cboKinVirusLiver.SelectedItem = null;
            this.m_cboKinVirusLiver.SelectionStart = 0;
            this.m_cboKinVirusLiver.Size = new System.Drawing.Size(167, 26);
            this.m_cboKinVirusLiver.TabIndex = 3;
            this.m_cboKinVirusLiver.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinVirusLiver.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinVirusLiver.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinVirusLiver.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinVirusLiver.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinVirusLiver.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinHypochromia
            // 
            this.m_cboKinHypochromia.AccessibleDescription = "";
            this.m_cboKinHypochromia.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinHypochromia.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinHypochromia.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinHypochromia.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinHypochromia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinHypochromia.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinHypochromia.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinHypochromia.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinHypochromia.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinHypochromia.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinHypochromia.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinHypochromia.Location = new System.Drawing.Point(92, 26);
            this.m_cboKinHypochromia.m_BlnEnableItemEventMenu = true;
            this.m_cboKinHypochromia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinHypochromia.MaxLength = 4;
            this.m_cboKinHypochromia.Name = "m_cboKinHypochromia";
            this.m_cboKinHypochromia.SelectedIndex = -1;
            this.m_cboKinHypochromia.SelectedItem = null;
            this.m_cboKinHypochromia.SelectionStart = 0;
            this.m_cboKinHypochromia.Size = new System.Drawing.Size(114, 26);
            this.m_cboKinHypochromia.TabIndex = 1;
            this.m_cboKinHypochromia.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinHypochromia.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinHypochromia.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinHypochromia.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinHypochromia.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinHypochromia.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.m_cboKinAmygdalae);
            this.groupBox6.Controls.Add(this.m_cboKinLiver);
            this.groupBox6.Controls.Add(this.m_cboKinLung);
            this.groupBox6.Controls.Add(this.m_cboKinRightDown);
            this.groupBox6.Controls.Add(this.m_cboKinHeart);
            this.groupBox6.Controls.Add(this.m_cboKinLeftDowm);
            this.groupBox6.Controls.Add(this.m_cboKinRightEar);
            this.groupBox6.Controls.Add(this.m_cboKinDecRightUp);
            this.groupBox6.Controls.Add(this.m_cboKinLeftEar);
            this.groupBox6.Controls.Add(this.m_cboBodyOther);
            this.groupBox6.Controls.Add(this.m_cboGenitalia);
            this.groupBox6.Controls.Add(this.m_cboKinDecLeftUp);
            this.groupBox6.Controls.Add(this.m_cboKinRightEye);
            this.groupBox6.Controls.Add(this.m_cboSpleen);
            this.groupBox6.Controls.Add(this.m_cboKinToothCount);
            this.groupBox6.Controls.Add(this.m_cboKinLeftEye);
            this.groupBox6.Controls.Add(this.m_cboKinRachis);
            this.groupBox6.Controls.Add(this.m_chkKinCry);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label53);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label52);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.m_txtKinStatus);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.m_txtKinStaGraded);
            this.groupBox6.Controls.Add(this.m_txtKinWeiGraded);
            this.groupBox6.Controls.Add(this.m_txtKinWeight);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Location = new System.Drawing.Point(7, 2);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox6.Size = new System.Drawing.Size(960, 261);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "体格检查";
            // 
            // m_cboKinAmygdalae
            // 
            this.m_cboKinAmygdalae.AccessibleDescription = "";
            this.m_cboKinAmygdalae.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinAmygdalae.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinAmygdalae.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinAmygdalae.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinAmygdalae.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinAmygdalae.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinAmygdalae.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinAmygdalae.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinAmygdalae.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinAmygdalae.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinAmygdalae.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinAmygdalae.Location = new System.Drawing.Point(844, 23);
            this.m_cboKinAmygdalae.m_BlnEnableItemEventMenu = true;
            this.m_cboKinAmygdalae.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinAmygdalae.MaxLength = 30;
            this.m_cboKinAmygdalae.Name = "m_cboKinAmygdalae";
            this.m_cboKinAmygdalae.SelectedIndex = -1;
            this.m_cboKinAmygdalae.SelectedItem = null;
            this.m_cboKinAmygdalae.SelectionStart = 0;
            this.m_cboKinAmygdalae.Size = new System.Drawing.Size(102, 26);
            this.m_cboKinAmygdalae.TabIndex = 11;
            this.m_cboKinAmygdalae.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinAmygdalae.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinAmygdalae.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinAmygdalae.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinAmygdalae.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinAmygdalae.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLiver
            // 
            this.m_cboKinLiver.AccessibleDescription = "";
            this.m_cboKinLiver.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLiver.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLiver.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLiver.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLiver.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLiver.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLiver.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLiver.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiver.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLiver.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLiver.Location = new System.Drawing.Point(844, 92);
            this.m_cboKinLiver.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLiver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLiver.MaxLength = 30;
            this.m_cboKinLiver.Name = "m_cboKinLiver";
            this.m_cboKinLiver.SelectedIndex = -1;
            this.m_cboKinLiver.SelectedItem = null;
            this.m_cboKinLiver.SelectionStart = 0;
            this.m_cboKinLiver.Size = new System.Drawing.Size(102, 26);
            this.m_cboKinLiver.TabIndex = 35;
            this.m_cboKinLiver.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLiver.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLiver.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLiver.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLiver.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLiver.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLung
            // 
            this.m_cboKinLung.AccessibleDescription = "";
            this.m_cboKinLung.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLung.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLung.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLung.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLung.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLung.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLung.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLung.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLung.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLung.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLung.Location = new System.Drawing.Point(844, 58);
            this.m_cboKinLung.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLung.MaxLength = 30;
            this.m_cboKinLung.Name = "m_cboKinLung";
            this.m_cboKinLung.SelectedIndex = -1;
            this.m_cboKinLung.SelectedItem = null;
            this.m_cboKinLung.SelectionStart = 0;
            this.m_cboKinLung.Size = new System.Drawing.Size(102, 26);
            this.m_cboKinLung.TabIndex = 23;
            this.m_cboKinLung.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLung.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLung.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLung.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLung.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLung.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinRightDown
            // 
            this.m_cboKinRightDown.AccessibleDescription = "";
            this.m_cboKinRightDown.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinRightDown.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinRightDown.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinRightDown.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinRightDown.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightDown.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightDown.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinRightDown.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightDown.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinRightDown.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinRightDown.Location = new System.Drawing.Point(682, 92);
            this.m_cboKinRightDown.m_BlnEnableItemEventMenu = true;
            this.m_cboKinRightDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinRightDown.MaxLength = 2;
            this.m_cboKinRightDown.Name = "m_cboKinRightDown";
            this.m_cboKinRightDown.SelectedIndex = -1;
            this.m_cboKinRightDown.SelectedItem = null;
            this.m_cboKinRightDown.SelectionStart = 0;
            this.m_cboKinRightDown.Size = new System.Drawing.Size(95, 26);
            this.m_cboKinRightDown.TabIndex = 33;
            this.m_cboKinRightDown.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinRightDown.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightDown.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinRightDown.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinRightDown.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinRightDown.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinHeart
            // 
            this.m_cboKinHeart.AccessibleDescription = "";
            this.m_cboKinHeart.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinHeart.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinHeart.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinHeart.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinHeart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinHeart.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinHeart.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinHeart.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinHeart.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinHeart.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinHeart.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinHeart.Location = new System.Drawing.Point(682, 58);
            this.m_cboKinHeart.m_BlnEnableItemEventMenu = true;
            this.m_cboKinHeart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinHeart.MaxLength = 30;
            this.m_cboKinHeart.Name = "m_cboKinHeart";
            this.m_cboKinHeart.SelectedIndex = -1;
            this.m_cboKinHeart.SelectedItem = null;
            this.m_cboKinHeart.SelectionStart = 0;
            this.m_cboKinHeart.Size = new System.Drawing.Size(95, 26);
            this.m_cboKinHeart.TabIndex = 21;
            this.m_cboKinHeart.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinHeart.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinHeart.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinHeart.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinHeart.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinHeart.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLeftDowm
            // 
            this.m_cboKinLeftDowm.AccessibleDescription = "";
            this.m_cboKinLeftDowm.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLeftDowm.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftDowm.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLeftDowm.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftDowm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLeftDowm.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftDowm.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftDowm.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftDowm.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftDowm.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLeftDowm.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLeftDowm.Location = new System.Drawing.Point(541, 92);
            this.m_cboKinLeftDowm.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLeftDowm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLeftDowm.MaxLength = 2;
            this.m_cboKinLeftDowm.Name = "m_cboKinLeftDowm";
            this.m_cboKinLeftDowm.SelectedIndex = -1;
            this.m_cboKinLeftDowm.SelectedItem = null;
            this.m_cboKinLeftDowm.SelectionStart = 0;
            this.m_cboKinLeftDowm.Size = new System.Drawing.Size(88, 26);
            this.m_cboKinLeftDowm.TabIndex = 31;
            this.m_cboKinLeftDowm.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftDowm.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftDowm.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLeftDowm.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLeftDowm.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLeftDowm.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinRightEar
            // 
            this.m_cboKinRightEar.AccessibleDescription = "";
            this.m_cboKinRightEar.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinRightEar.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEar.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinRightEar.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinRightEar.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightEar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightEar.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEar.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEar.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinRightEar.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinRightEar.Location = new System.Drawing.Point(541, 58);
            this.m_cboKinRightEar.m_BlnEnableItemEventMenu = true;
            this.m_cboKinRightEar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinRightEar.MaxLength = 30;
            this.m_cboKinRightEar.Name = "m_cboKinRightEar";
            this.m_cboKinRightEar.SelectedIndex = -1;
            this.m_cboKinRightEar.SelectedItem = null;
            this.m_cboKinRightEar.SelectionStart = 0;
            this.m_cboKinRightEar.Size = new System.Drawing.Size(88, 26);
            this.m_cboKinRightEar.TabIndex = 19;
            this.m_cboKinRightEar.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEar.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEar.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinRightEar.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinRightEar.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinRightEar.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinDecRightUp
            // 
            this.m_cboKinDecRightUp.AccessibleDescription = "";
            this.m_cboKinDecRightUp.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinDecRightUp.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinDecRightUp.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinDecRightUp.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecRightUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinDecRightUp.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinDecRightUp.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinDecRightUp.ListBackColor = System.Drawing.Color.White;
        }
    }
}
