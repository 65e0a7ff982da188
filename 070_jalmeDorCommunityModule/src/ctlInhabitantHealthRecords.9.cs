using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;
using System.Data.SqlClient;
using jalmeDor.Ehr.Control;
using ControlLibrary;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 建立健康档案WinForm界面
    /// </summary>
    public partial class ctlInhabitantHealthRecords : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// 初始化控件样式
        /// </summary>
        private void InitializeComponentPart4()
        {
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(68, 20);
            label118.TabIndex = 98;
            label118.Text = "档案状态:";
            //
            // m_lbEntryPerson
            //
            m_lbEntryPerson.AutoSize = true;
            m_lbEntryPerson.BackColor = System.Drawing.Color.White;
            m_lbEntryPerson.ForeColor = System.Drawing.Color.Black;
            m_lbEntryPerson.Location = new System.Drawing.Point(511, 309);
            m_lbEntryPerson.Name = "m_lbEntryPerson";
            m_lbEntryPerson.Size = new System.Drawing.Size(70, 20);
            m_lbEntryPerson.TabIndex = 117;
            m_lbEntryPerson.Text = "录  入  人:";
            //
            // m_txtEmailAddress
            //
            this.m_txtEmailAddress.Location = new System.Drawing.Point(890, 157);
            this.m_txtEmailAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEmailAddress.Name = "m_txtEmailAddress";
            this.m_txtEmailAddress.Size = new System.Drawing.Size(195, 26);
            this.m_txtEmailAddress.TabIndex = 24;
            this.m_txtEmailAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);


            //
            // m_txtCreateUnit
            //
            this.m_txtCreateUnit.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtCreateUnit.Location = new System.Drawing.Point(91, 306);
            this.m_txtCreateUnit.m_blnFocuseShow = true;
            this.m_txtCreateUnit.m_blnIsReGetData = false;
            this.m_txtCreateUnit.m_blnPagination = false;
            this.m_txtCreateUnit.m_BlnSendTabSelectOK = true;
            this.m_txtCreateUnit.m_dtbDataSourse = null;
            this.m_txtCreateUnit.m_intDelayTime = 100;
            this.m_txtCreateUnit.m_intPageRows = 10;
            this.m_txtCreateUnit.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左下对齐;
            this.m_txtCreateUnit.m_listViewSize = new System.Drawing.Point( 339, 150 );
            this.m_txtCreateUnit.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtCreateUnit.m_strSaveField = "deptname";
            this.m_txtCreateUnit.m_strShowField = "deptname";
            this.m_txtCreateUnit.m_strSQL = null;
            this.m_txtCreateUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCreateUnit.Name = "m_txtCreateUnit";
            this.m_txtCreateUnit.Size = new System.Drawing.Size(399, 26);
            this.m_txtCreateUnit.TabIndex = 40;
            this.m_txtCreateUnit.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCreateUnit_GetListDataSource);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Cyan;
            this.label28.Location = new System.Drawing.Point( 23, 2369 );
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 20);
            this.label28.TabIndex = 44;
            this.label28.Text = "户口类型:";
            this.label28.Visible = false;
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(906, 196);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(54, 20);
            this.label47.TabIndex = 30;
            this.label47.Text = "门牌号:";
            //
            // m_txtListMemberType
            //
            this.m_txtListMemberType.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.m_txtListMemberType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListMemberType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListMemberType.Location = new System.Drawing.Point( 347, 2363 );
            this.m_txtListMemberType.m_blnFocuseShow = true;
            this.m_txtListMemberType.m_blnIsReGetData = false;
            this.m_txtListMemberType.m_blnPagination = false;
            this.m_txtListMemberType.m_BlnSendTabSelectOK = true;
            this.m_txtListMemberType.m_dtbDataSourse = null;
            this.m_txtListMemberType.m_intDelayTime = 100;
            this.m_txtListMemberType.m_intPageRows = 10;
            this.m_txtListMemberType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtListMemberType.m_listViewSize = new System.Drawing.Point(180, 130);
            this.m_txtListMemberType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListMemberType.m_strSaveField = "dictseqid_chr";
            this.m_txtListMemberType.m_strShowField = "dictname_vchr";
            this.m_txtListMemberType.m_strSQL = null;
            this.m_txtListMemberType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListMemberType.Name = "m_txtListMemberType";
            this.m_txtListMemberType.Size = new System.Drawing.Size( 143, 26 );
            this.m_txtListMemberType.TabIndex = 30;
            this.m_txtListMemberType.Text = "常住";
            this.m_txtListMemberType.Visible = false;
            this.m_txtListMemberType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMemberType_GetListDataSource);
            //
            // m_dtRecordDate
            //
            this.m_dtRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtRecordDate.Location = new System.Drawing.Point( 890, 305 );
            this.m_dtRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.年月日;
            this.m_dtRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtRecordDate.Mask = "0000年90月90日";
            this.m_dtRecordDate.Name = "m_dtRecordDate";
            this.m_dtRecordDate.Size = new System.Drawing.Size(195, 26);
            this.m_dtRecordDate.TabIndex = 42;
            this.m_dtRecordDate.ValidatingType = typeof(System.DateTime);
            this.m_dtRecordDate.TextChanged += new System.EventHandler(this.m_dtpCreateDat_TextChanged);

            this.m_dtRecordDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Cyan;
            this.label34.Location = new System.Drawing.Point( 267, 2369 );
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 20);
            this.label34.TabIndex = 46;
            this.label34.Text = "居民类型:";
            this.label34.Visible = false;
            //
            // label87
            //
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.White;
            this.label87.Location = new System.Drawing.Point(934, 196);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(54, 20);
            this.label87.TabIndex = 30;
            this.label87.Text = "门牌号:";
            this.label87.Visible = false;
            //
            // label115
            //
            this.label115.AutoSize = true;
            this.label115.BackColor = System.Drawing.Color.White;
            this.label115.ForeColor = System.Drawing.Color.Black;
            this.label115.Location = new System.Drawing.Point(512, 268);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(68, 20);
            this.label115.TabIndex = 104;
            this.label115.Text = "建档医生:";
            //
            // m_txtListResType
            //
            this.m_txtListResType.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.m_txtListResType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListResType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListResType.Location = new System.Drawing.Point( 103, 2363 );
            this.m_txtListResType.m_blnFocuseShow = true;
            this.m_txtListResType.m_blnIsReGetData = false;
            this.m_txtListResType.m_blnPagination = false;
            this.m_txtListResType.m_BlnSendTabSelectOK = true;
            this.m_txtListResType.m_dtbDataSourse = null;
            this.m_txtListResType.m_intDelayTime = 100;
            this.m_txtListResType.m_intPageRows = 10;
            this.m_txtListResType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtListResType.m_listViewSize = new System.Drawing.Point(180, 130);
            this.m_txtListResType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListResType.m_strSaveField = "dictseqid_chr";
            this.m_txtListResType.m_strShowField = "dictname_vchr";
            this.m_txtListResType.m_strSQL = null;
            this.m_txtListResType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListResType.Name = "m_txtListResType";
            this.m_txtListResType.Size = new System.Drawing.Size(151, 26);
            this.m_txtListResType.TabIndex = 29;
            this.m_txtListResType.Visible = false;
            this.m_txtListResType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListResType_GetListDataSource);
            //
            // m_dtpCreateDat
            //
            this.m_dtpCreateDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCreateDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCreateDat.Location = new System.Drawing.Point( 890, 265 );
            this.m_dtpCreateDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.年月日;
            this.m_dtpCreateDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCreateDat.Mask = "0000年90月90日";
            this.m_dtpCreateDat.Name = "m_dtpCreateDat";
            this.m_dtpCreateDat.Size = new System.Drawing.Size(195, 26);
            this.m_dtpCreateDat.TabIndex = 39;
            this.m_dtpCreateDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpCreateDat.TextChanged += new System.EventHandler(this.m_dtpCreateDat_TextChanged);

            this.m_dtpCreateDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);

            //
            // label116
            //
            this.label116.AutoSize = true;
            this.label116.BackColor = System.Drawing.Color.White;
            this.label116.Location = new System.Drawing.Point(816, 160);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(68, 20);
            this.label116.TabIndex = 103;
            this.label116.Text = "电子邮箱:";
            //
            // m_txtDoorplate
            //
            this.m_txtDoorplate.Location = new System.Drawing.Point(994, 193);
            this.m_txtDoorplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDoorplate.Name = "m_txtDoorplate";
            this.m_txtDoorplate.Size = new System.Drawing.Size(91, 26);
            this.m_txtDoorplate.TabIndex = 33;
            this.m_txtDoorplate.Visible = false;
            this.m_txtDoorplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDoorplate_KeyPress);
            //
            // m_txtListMarriage
            //
            this.m_txtListMarriage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListMarriage.Location = new System.Drawing.Point( 585, 157 );
            this.m_txtListMarriage.m_blnFocuseShow = true;
            this.m_txtListMarriage.m_blnIsReGetData = false;
            this.m_txtListMarriage.m_blnPagination = false;
            this.m_txtListMarriage.m_BlnSendTabSelectOK = true;
            this.m_txtListMarriage.m_dtbDataSourse = null;
            this.m_txtListMarriage.m_intDelayTime = 100;
            this.m_txtListMarriage.m_intPageRows = 10;
            this.m_txtListMarriage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtListMarriage.m_listViewSize = new System.Drawing.Point(180, 200);
            this.m_txtListMarriage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListMarriage.m_strSaveField = "dictseqid_chr";
            this.m_txtListMarriage.m_strShowField = "dictname_vchr";
            this.m_txtListMarriage.m_strSQL = null;
            this.m_txtListMarriage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListMarriage.Name = "m_txtListMarriage";
            this.m_txtListMarriage.Size = new System.Drawing.Size(191, 26);
            this.m_txtListMarriage.TabIndex = 25;
            this.m_txtListMarriage.Text = "未婚";
            this.m_txtListMarriage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMarriage_GetListDataSource);
            //
            // label114
            //
            this.label114.AutoSize = true;
            this.label114.BackColor = System.Drawing.Color.White;
            this.label114.ForeColor = System.Drawing.Color.Black;
            this.label114.Location = new System.Drawing.Point(816, 268);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(68, 20);
            this.label114.TabIndex = 106;
            this.label114.Text = "建档日期:";
            //
            // label111
            //
            this.label111.AutoSize = true;
            this.label111.BackColor = System.Drawing.Color.White;
            this.label111.Location = new System.Drawing.Point(20, 160);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(68, 20);
            this.label111.TabIndex = 96;
            this.label111.Text = "医费承担:";
            //
            // m_lblRecordDate
            //
            this.m_lblRecordDate.AutoSize = true;
            this.m_lblRecordDate.BackColor = System.Drawing.Color.White;
            this.m_lblRecordDate.ForeColor = System.Drawing.Color.Black;
            this.m_lblRecordDate.Location = new System.Drawing.Point(816, 308);
            this.m_lblRecordDate.Name = "m_lblRecordDate";
            this.m_lblRecordDate.Size = new System.Drawing.Size(68, 20);
            this.m_lblRecordDate.TabIndex = 107;
            this.m_lblRecordDate.Text = "录入日期:";
            //
            // label109
            //
            this.label109.AutoSize = true;
            this.label109.BackColor = System.Drawing.Color.White;
            this.label109.Location = new System.Drawing.Point(300, 125);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(40, 20);
            this.label109.TabIndex = 90;
            this.label109.Text = "职业:";
            //
            // m_txtAddressCity
            //
            this.m_txtAddressCity.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtAddressCity.Location = new System.Drawing.Point( 236, 192 );
            this.m_txtAddressCity.m_blnFocuseShow = true;
            this.m_txtAddressCity.m_blnIsReGetData = false;
            this.m_txtAddressCity.m_blnPagination = false;
            this.m_txtAddressCity.m_BlnSendTabSelectOK = true;
            this.m_txtAddressCity.m_dtbDataSourse = null;
            this.m_txtAddressCity.m_intDelayTime = 100;
            this.m_txtAddressCity.m_intPageRows = 10;
            this.m_txtAddressCity.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtAddressCity.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressCity.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressCity.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressCity.m_strShowField = "dictname_vchr";
            this.m_txtAddressCity.m_strSQL = null;
            this.m_txtAddressCity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressCity.Name = "m_txtAddressCity";
            this.m_txtAddressCity.Size = new System.Drawing.Size(93, 26);
            this.m_txtAddressCity.TabIndex = 28;
            this.m_txtAddressCity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressCity_ItemSelectedOK);
            this.m_txtAddressCity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressCity_GetListDataSource);
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add( this.m_rdbIn );
            this.panel2.Controls.Add( this.m_rdbEmptyHang);
            this.panel2.Controls.Add( this.m_rdbLogOff );
            this.panel2.Controls.Add( this.m_rdbDeath_Yes );
            this.panel2.Controls.Add( this.m_rdbMoveOut );
            this.panel2.Location = new System.Drawing.Point( 91, 263 );
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 32);
            this.panel2.TabIndex = 37;
            this.panel2.TabStop = true;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            //
            // m_rdbIn
            //
            this.m_rdbIn.AutoSize = true;
            this.m_rdbIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbIn.Location = new System.Drawing.Point(17, 3);
            this.m_rdbIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbIn.Name = "m_rdbIn";
            this.m_rdbIn.Size = new System.Drawing.Size(54, 24);
            this.m_rdbIn.TabIndex = 4;
            this.m_rdbIn.TabStop = true;
            this.m_rdbIn.Text = "在册";
            this.m_rdbIn.UseVisualStyleBackColor = true;
            //
            // m_rdbEmptyHang
            //
            this.m_rdbEmptyHang.AutoSize = true;
            this.m_rdbEmptyHang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbEmptyHang.Location = new System.Drawing.Point(321, 3);
            this.m_rdbEmptyHang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbEmptyHang.Name = "m_rdbEmptyHang";
            this.m_rdbEmptyHang.Size = new System.Drawing.Size(54, 24);
            this.m_rdbEmptyHang.TabIndex = 3;
            this.m_rdbEmptyHang.TabStop = true;
            this.m_rdbEmptyHang.Text = "空挂";
            this.m_rdbEmptyHang.UseVisualStyleBackColor = true;
            this.m_rdbEmptyHang.CheckedChanged += new System.EventHandler(this.m_rdbDeath_Yes_CheckedChanged);

            //
            // m_rdbLogOff
            //
            this.m_rdbLogOff.AutoSize = true;
            this.m_rdbLogOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLogOff.Location = new System.Drawing.Point(245, 3);
            this.m_rdbLogOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbLogOff.Name = "m_rdbLogOff";
            this.m_rdbLogOff.Size = new System.Drawing.Size(54, 24);
            this.m_rdbLogOff.TabIndex = 2;
            this.m_rdbLogOff.TabStop = true;
            this.m_rdbLogOff.Text = "注销";
            this.m_rdbLogOff.UseVisualStyleBackColor = true;
            this.m_rdbLogOff.CheckedChanged += new System.EventHandler(this.m_rdbDeath_Yes_CheckedChanged);
            //
            // m_rdbDeath_Yes
            //
            this.m_rdbDeath_Yes.AutoSize = true;
            this.m_rdbDeath_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDeath_Yes.Location = new System.Drawing.Point(170, 3);
            this.m_rdbDeath_Yes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbDeath_Yes.Name = "m_rdbDeath_Yes";
            this.m_rdbDeath_Yes.Size = new System.Drawing.Size(54, 24);
            this.m_rdbDeath_Yes.TabIndex = 1;
            this.m_rdbDeath_Yes.TabStop = true;
            this.m_rdbDeath_Yes.Text = "死亡";
            this.m_rdbDeath_Yes.UseVisualStyleBackColor = true;
            this.m_rdbDeath_Yes.CheckedChanged += new System.EventHandler(this.m_rdbDeath_Yes_CheckedChanged);
            //
            // m_rdbMoveOut
            //
            this.m_rdbMoveOut.AutoSize = true;
            this.m_rdbMoveOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMoveOut.Location = new System.Drawing.Point(90, 3);
            this.m_rdbMoveOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMoveOut.Name = "m_rdbMoveOut";
            this.m_rdbMoveOut.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMoveOut.TabIndex = 0;
            this.m_rdbMoveOut.TabStop = true;
            this.m_rdbMoveOut.Text = "迁出";
            this.m_rdbMoveOut.UseVisualStyleBackColor = true;
            //
            // label108
            //
            this.label108.AutoSize = true;
            this.label108.BackColor = System.Drawing.Color.White;
            this.label108.Location = new System.Drawing.Point(20, 125);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(68, 20);
            this.label108.TabIndex = 88;
            this.label108.Text = "文化程度:";
            //
            // m_txtAddressCounty
            //
            this.m_txtAddressCounty.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtAddressCounty.Location = new System.Drawing.Point( 367, 192 );
            this.m_txtAddressCounty.m_blnFocuseShow = true;
            this.m_txtAddressCounty.m_blnIsReGetData = false;
            this.m_txtAddressCounty.m_blnPagination = false;
            this.m_txtAddressCounty.m_BlnSendTabSelectOK = true;
            this.m_txtAddressCounty.m_dtbDataSourse = null;
            this.m_txtAddressCounty.m_intDelayTime = 100;
            this.m_txtAddressCounty.m_intPageRows = 10;
            this.m_txtAddressCounty.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtAddressCounty.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressCounty.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressCounty.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressCounty.m_strShowField = "dictname_vchr";
            this.m_txtAddressCounty.m_strSQL = null;
            this.m_txtAddressCounty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressCounty.Name = "m_txtAddressCounty";
            this.m_txtAddressCounty.Size = new System.Drawing.Size(123, 26);
            this.m_txtAddressCounty.TabIndex = 29;
            this.m_txtAddressCounty.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressCounty_ItemSelectedOK);
            this.m_txtAddressCounty.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressCounty_GetListDataSource);
            //
            // label106
            //
            this.label106.AutoSize = true;
            this.label106.BackColor = System.Drawing.Color.White;
            this.label106.Location = new System.Drawing.Point(787, 91);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(40, 20);
            this.label106.TabIndex = 84;
            this.label106.Text = "血型:";
            //
            // m_txtAddressVillage
            //
            this.m_txtAddressVillage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtAddressVillage.Location = new System.Drawing.Point( 549, 192 );
            this.m_txtAddressVillage.m_blnFocuseShow = true;
            this.m_txtAddressVillage.m_blnIsReGetData = false;
            this.m_txtAddressVillage.m_blnPagination = false;
            this.m_txtAddressVillage.m_BlnSendTabSelectOK = true;
            this.m_txtAddressVillage.m_dtbDataSourse = null;
            this.m_txtAddressVillage.m_intDelayTime = 100;
            this.m_txtAddressVillage.m_intPageRows = 10;
            this.m_txtAddressVillage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtAddressVillage.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressVillage.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressVillage.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressVillage.m_strShowField = "dictname_vchr";
            this.m_txtAddressVillage.m_strSQL = null;
            this.m_txtAddressVillage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressVillage.Name = "m_txtAddressVillage";
            this.m_txtAddressVillage.Size = new System.Drawing.Size(142, 26);
            this.m_txtAddressVillage.TabIndex = 30;
            this.m_txtAddressVillage.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressVillage_ItemSelectedOK);
            this.m_txtAddressVillage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressVillage_GetListDataSource);
            //
            // label107
            //
            this.label107.AutoSize = true;
            this.label107.BackColor = System.Drawing.Color.White;
            this.label107.Location = new System.Drawing.Point(930, 90);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(64, 20);
            this.label107.TabIndex = 86;
            this.label107.Text = "RH 血型:";
            //
            // m_txtAddressHamlet
            //
            this.m_txtAddressHamlet.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtAddressHamlet.Location = new System.Drawing.Point( 735, 193 );
            this.m_txtAddressHamlet.m_blnFocuseShow = true;
            this.m_txtAddressHamlet.m_blnIsReGetData = false;
            this.m_txtAddressHamlet.m_blnPagination = false;
            this.m_txtAddressHamlet.m_BlnSendTabSelectOK = true;
            this.m_txtAddressHamlet.m_dtbDataSourse = null;
            this.m_txtAddressHamlet.m_intDelayTime = 100;
            this.m_txtAddressHamlet.m_intPageRows = 10;
            this.m_txtAddressHamlet.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtAddressHamlet.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressHamlet.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressHamlet.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressHamlet.m_strShowField = "dictname_vchr";
            this.m_txtAddressHamlet.m_strSQL = null;
            this.m_txtAddressHamlet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressHamlet.Name = "m_txtAddressHamlet";
            this.m_txtAddressHamlet.Size = new System.Drawing.Size(150, 26);
            this.m_txtAddressHamlet.TabIndex = 31;
            this.m_txtAddressHamlet.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressHamlet_ItemSelectedOK);
            this.m_txtAddressHamlet.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressHamlet_GetListDataSource);
            //
            // label104
            //
            this.label104.AutoSize = true;
            this.label104.BackColor = System.Drawing.Color.White;
            this.label104.Location = new System.Drawing.Point(514, 90);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(40, 20);
            this.label104.TabIndex = 80;
            this.label104.Text = "国籍:";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(512, 160);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 20);
            this.label20.TabIndex = 26;
            this.label20.Text = "婚姻状况:";
            //
            // m_txtListCreateDoc
            //
            this.m_txtListCreateDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListCreateDoc.Location = new System.Drawing.Point( 586, 265 );
            this.m_txtListCreateDoc.m_blnFocuseShow = true;
            this.m_txtListCreateDoc.m_blnIsReGetData = false;
            this.m_txtListCreateDoc.m_blnPagination = false;
            this.m_txtListCreateDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListCreateDoc.m_dtbDataSourse = null;
            this.m_txtListCreateDoc.m_intDelayTime = 100;
            this.m_txtListCreateDoc.m_intPageRows = 10;
            this.m_txtListCreateDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左下对齐;
            this.m_txtListCreateDoc.m_listViewSize = new System.Drawing.Point(260, 125);
            this.m_txtListCreateDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListCreateDoc.m_strSaveField = "empid_chr";
            this.m_txtListCreateDoc.m_strShowField = "lastname_vchr";
            this.m_txtListCreateDoc.m_strSQL = null;
            this.m_txtListCreateDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListCreateDoc.Name = "m_txtListCreateDoc";
            this.m_txtListCreateDoc.Size = new System.Drawing.Size(190, 26);
            this.m_txtListCreateDoc.TabIndex = 38;
            this.m_txtListCreateDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCreateDoc_GetListDataSource);
            //
            // label105
            //
            this.label105.AutoSize = true;
            this.label105.BackColor = System.Drawing.Color.White;
            this.label105.Location = new System.Drawing.Point(653, 90);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(40, 20);
            this.label105.TabIndex = 83;
            this.label105.Text = "民族:";
            //
            // m_txtAddressDoorPlate
            //
            this.m_txtAddressDoorPlate.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtAddressDoorPlate.Location = new System.Drawing.Point( 971, 193 );
            this.m_txtAddressDoorPlate.m_blnFocuseShow = true;
            this.m_txtAddressDoorPlate.m_blnIsReGetData = false;
            this.m_txtAddressDoorPlate.m_blnPagination = false;
            this.m_txtAddressDoorPlate.m_BlnSendTabSelectOK = true;
            this.m_txtAddressDoorPlate.m_dtbDataSourse = null;
            this.m_txtAddressDoorPlate.m_intDelayTime = 100;
            this.m_txtAddressDoorPlate.m_intPageRows = 10;
            this.m_txtAddressDoorPlate.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtAddressDoorPlate.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressDoorPlate.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressDoorPlate.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressDoorPlate.m_strShowField = "dictname_vchr";
            this.m_txtAddressDoorPlate.m_strSQL = null;
            this.m_txtAddressDoorPlate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressDoorPlate.Name = "m_txtAddressDoorPlate";
            this.m_txtAddressDoorPlate.Size = new System.Drawing.Size(114, 26);
            this.m_txtAddressDoorPlate.TabIndex = 32;
            this.m_txtAddressDoorPlate.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressDoorPlate_GetListDataSource);
            //
            // label103
            //
            this.label103.AutoSize = true;
            this.label103.BackColor = System.Drawing.Color.White;
            this.label103.Location = new System.Drawing.Point(273, 91);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(68, 20);
            this.label103.TabIndex = 78;
            this.label103.Text = "常住类型:";
            //
            // label101
            //
            this.label101.AutoSize = true;
            this.label101.BackColor = System.Drawing.Color.White;
            this.label101.Location = new System.Drawing.Point(803, 125);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(82, 20);
            this.label101.TabIndex = 76;
            this.label101.Text = "联系人电话:";
            //
            // m_txtDgvFee
            //
            this.m_txtDgvFee.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDgvFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDgvFee.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtDgvFee.Location = new System.Drawing.Point(91, 157);
            this.m_txtDgvFee.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.左下对齐;
            this.m_txtDgvFee.m_dgvDataSource = null;
            this.m_txtDgvFee.m_dgvLocation = new System.Drawing.Point( 0, 22 );
            this.m_txtDgvFee.m_dgvSize = new System.Drawing.Size(346, 137);
            this.m_txtDgvFee.m_intPopertyColumnIndex = 1;
            this.m_txtDgvFee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDgvFee.Name = "m_txtDgvFee";
            this.m_txtDgvFee.Size = new System.Drawing.Size(399, 26);
            this.m_txtDgvFee.TabIndex = 26;
            this.m_txtDgvFee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            this.m_txtDgvFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDgvFee_KeyPress);
            //
            // label102
            //
            this.label102.AutoSize = true;
            this.label102.BackColor = System.Drawing.Color.White;
            this.label102.Location = new System.Drawing.Point(519, 125);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(62, 20);
            this.label102.TabIndex = 77;
            this.label102.Text = "联 系 人:";
            //
            // m_txtHomePhone
            //
            this.m_txtHomePhone.Location = new System.Drawing.Point(90, 88);
            this.m_txtHomePhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHomePhone.MaxLength = 50;
            this.m_txtHomePhone.Name = "m_txtHomePhone";
            this.m_txtHomePhone.Size = new System.Drawing.Size(150, 26);
            this.m_txtHomePhone.TabIndex = 12;
            this.m_txtHomePhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            //
            // label100
            //
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.White;
            this.label100.Location = new System.Drawing.Point(20, 90);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(68, 20);
            this.label100.TabIndex = 73;
            this.label100.Text = "家庭电话:";
            //
            // m_txtListNation
            //
            this.m_txtListNation.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListNation.Location = new System.Drawing.Point( 697, 87 );
            this.m_txtListNation.m_blnFocuseShow = true;
            this.m_txtListNation.m_blnIsReGetData = false;
            this.m_txtListNation.m_blnPagination = false;
            this.m_txtListNation.m_BlnSendTabSelectOK = true;
            this.m_txtListNation.m_dtbDataSourse = null;
            this.m_txtListNation.m_intDelayTime = 100;
            this.m_txtListNation.m_intPageRows = 10;
            this.m_txtListNation.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左右对齐;
            this.m_txtListNation.m_listViewSize = new System.Drawing.Point(200, 220);
            this.m_txtListNation.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListNation.m_strSaveField = "dictseqid_chr";
            this.m_txtListNation.m_strShowField = "dictname_vchr";
            this.m_txtListNation.m_strSQL = null;
            this.m_txtListNation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListNation.Name = "m_txtListNation";
            this.m_txtListNation.Size = new System.Drawing.Size(66, 26);
            this.m_txtListNation.TabIndex = 21;
            this.m_txtListNation.Text = "汉族";
            this.m_txtListNation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListNation_GetListDataSource);
            //
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.BackColor = System.Drawing.Color.White;
            this.label98.Location = new System.Drawing.Point(20, 58);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(68, 20);
            this.label98.TabIndex = 68;
            this.label98.Text = "工作单位:";
            //
            // m_txtListCulture
            //
            this.m_txtListCulture.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListCulture.Location = new System.Drawing.Point( 90, 122 );
            this.m_txtListCulture.m_blnFocuseShow = true;
            this.m_txtListCulture.m_blnIsReGetData = false;
            this.m_txtListCulture.m_blnPagination = false;
            this.m_txtListCulture.m_BlnSendTabSelectOK = true;
            this.m_txtListCulture.m_dtbDataSourse = null;
            this.m_txtListCulture.m_intDelayTime = 100;
            this.m_txtListCulture.m_intPageRows = 10;
            this.m_txtListCulture.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtListCulture.m_listViewSize = new System.Drawing.Point(200, 200);
            this.m_txtListCulture.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListCulture.m_strSaveField = "dictseqid_chr";
            this.m_txtListCulture.m_strShowField = "dictname_vchr";
            this.m_txtListCulture.m_strSQL = null;
            this.m_txtListCulture.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListCulture.Name = "m_txtListCulture";
            this.m_txtListCulture.Size = new System.Drawing.Size(150, 26);
            this.m_txtListCulture.TabIndex = 17;
            this.m_txtListCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCulture_GetListDataSource);
            //
            // m_txtBloodType
            //
            this.m_txtBloodType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtBloodType.Location = new System.Drawing.Point( 829, 88 );
            this.m_txtBloodType.m_blnFocuseShow = true;
            this.m_txtBloodType.m_blnIsReGetData = false;
            this.m_txtBloodType.m_blnPagination = false;
            this.m_txtBloodType.m_BlnSendTabSelectOK = true;
            this.m_txtBloodType.m_dtbDataSourse = null;
            this.m_txtBloodType.m_intDelayTime = 100;
            this.m_txtBloodType.m_intPageRows = 10;
            this.m_txtBloodType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtBloodType.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtBloodType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtBloodType.m_strSaveField = "dictseqid_chr";
            this.m_txtBloodType.m_strShowField = "dictname_vchr";
            this.m_txtBloodType.m_strSQL = null;
            this.m_txtBloodType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBloodType.Name = "m_txtBloodType";
            this.m_txtBloodType.Size = new System.Drawing.Size(78, 26);
            this.m_txtBloodType.TabIndex = 15;
            this.m_txtBloodType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtBloodType_GetListDataSource);
            //
            // m_txtResidentType
            //
            this.m_txtResidentType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtResidentType.Location = new System.Drawing.Point( 349, 88 );
            this.m_txtResidentType.m_blnFocuseShow = true;
            this.m_txtResidentType.m_blnIsReGetData = false;
            this.m_txtResidentType.m_blnPagination = false;
            this.m_txtResidentType.m_BlnSendTabSelectOK = true;
            this.m_txtResidentType.m_dtbDataSourse = null;
            this.m_txtResidentType.m_intDelayTime = 100;
            this.m_txtResidentType.m_intPageRows = 10;
            this.m_txtResidentType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtResidentType.m_listViewSize = new System.Drawing.Point(180, 130);
            this.m_txtResidentType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtResidentType.m_strSaveField = "dictseqid_chr";
            this.m_txtResidentType.m_strShowField = "dictname_vchr";
            this.m_txtResidentType.m_strSQL = null;
            this.m_txtResidentType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtResidentType.Name = "m_txtResidentType";
            this.m_txtResidentType.Size = new System.Drawing.Size(141, 26);
            this.m_txtResidentType.TabIndex = 13;
            this.m_txtResidentType.Text = "户籍";
            this.m_txtResidentType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtResidentType_GetListDataSource);
            //
            // m_txtRHFeminine
            //
            this.m_txtRHFeminine.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtRHFeminine.Location = new System.Drawing.Point( 996, 87 );
            this.m_txtRHFeminine.m_blnFocuseShow = true;
            this.m_txtRHFeminine.m_blnIsReGetData = false;
            this.m_txtRHFeminine.m_blnPagination = false;
            this.m_txtRHFeminine.m_BlnSendTabSelectOK = true;
            this.m_txtRHFeminine.m_dtbDataSourse = null;
            this.m_txtRHFeminine.m_intDelayTime = 100;
            this.m_txtRHFeminine.m_intPageRows = 10;
            this.m_txtRHFeminine.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左右对齐;
            this.m_txtRHFeminine.m_listViewSize = new System.Drawing.Point(180, 100);
            this.m_txtRHFeminine.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtRHFeminine.m_strSaveField = "dictseqid_chr";
            this.m_txtRHFeminine.m_strShowField = "dictname_vchr";
            this.m_txtRHFeminine.m_strSQL = null;
            this.m_txtRHFeminine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRHFeminine.Name = "m_txtRHFeminine";
            this.m_txtRHFeminine.Size = new System.Drawing.Size(89, 26);
            this.m_txtRHFeminine.TabIndex = 16;
            this.m_txtRHFeminine.Text = "不详";
            this.m_txtRHFeminine.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtRHFeminine_GetListDataSource);
            //
            // m_txtCompanyName
            //
            this.m_txtCompanyName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtCompanyName.Location = new System.Drawing.Point( 90, 54 );
            this.m_txtCompanyName.m_blnFocuseShow = true;
            this.m_txtCompanyName.m_blnIsReGetData = false;
            this.m_txtCompanyName.m_blnPagination = false;
            this.m_txtCompanyName.m_BlnSendTabSelectOK = true;
            this.m_txtCompanyName.m_dtbDataSourse = null;
            this.m_txtCompanyName.m_intDelayTime = 100;
            this.m_txtCompanyName.m_intPageRows = 10;
            this.m_txtCompanyName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtCompanyName.m_listViewSize = new System.Drawing.Point(339, 200);
            this.m_txtCompanyName.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtCompanyName.m_strSaveField = "dictseqid_chr";
            this.m_txtCompanyName.m_strShowField = "dictname_vchr";
            this.m_txtCompanyName.m_strSQL = null;
            this.m_txtCompanyName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCompanyName.Name = "m_txtCompanyName";
            this.m_txtCompanyName.Size = new System.Drawing.Size(365, 26);
            this.m_txtCompanyName.TabIndex = 10;
            this.m_txtCompanyName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCompanyName_GetListDataSource);
            //
            // m_txtLinkman
            //
            this.m_txtLinkman.Location = new System.Drawing.Point(585, 122);
            this.m_txtLinkman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtLinkman.Name = "m_txtLinkman";
            this.m_txtLinkman.Size = new System.Drawing.Size(191, 26);
            this.m_txtLinkman.TabIndex = 22;
            this.m_txtLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            //
            // m_txtLinkmanPhoneNumber
            //
            this.m_txtLinkmanPhoneNumber.Location = new System.Drawing.Point(890, 121);
            this.m_txtLinkmanPhoneNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtLinkmanPhoneNumber.MaxLength = 50;
            this.m_txtLinkmanPhoneNumber.Name = "m_txtLinkmanPhoneNumber";
            this.m_txtLinkmanPhoneNumber.Size = new System.Drawing.Size(195, 26);
            this.m_txtLinkmanPhoneNumber.TabIndex = 23;
            this.m_txtLinkmanPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            //
            // m_txtNationality
            //
            this.m_txtNationality.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtNationality.Location = new System.Drawing.Point( 556, 87 );
            this.m_txtNationality.m_blnFocuseShow = true;
            this.m_txtNationality.m_blnIsReGetData = false;
            this.m_txtNationality.m_blnPagination = false;
            this.m_txtNationality.m_BlnSendTabSelectOK = true;
            this.m_txtNationality.m_dtbDataSourse = null;
            this.m_txtNationality.m_intDelayTime = 100;
            this.m_txtNationality.m_intPageRows = 10;
            this.m_txtNationality.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtNationality.m_listViewSize = new System.Drawing.Point(200, 220);
            this.m_txtNationality.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtNationality.m_strSaveField = "dictseqid_chr";
            this.m_txtNationality.m_strShowField = "dictname_vchr";
            this.m_txtNationality.m_strSQL = null;
            this.m_txtNationality.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(80, 26);
            this.m_txtNationality.TabIndex = 14;
            this.m_txtNationality.Text = "中国";
            this.m_txtNationality.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNationality_GetListDataSource);
            //
            // m_txtListCareer
            //
            this.m_txtListCareer.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.快速模式_异步提取数据;
            this.m_txtListCareer.Location = new System.Drawing.Point( 349, 122 );
            this.m_txtListCareer.m_blnFocuseShow = true;
            this.m_txtListCareer.m_blnIsReGetData = false;
            this.m_txtListCareer.m_blnPagination = false;
            this.m_txtListCareer.m_BlnSendTabSelectOK = true;
            this.m_txtListCareer.m_dtbDataSourse = null;
            this.m_txtListCareer.m_intDelayTime = 100;
            this.m_txtListCareer.m_intPageRows = 10;
            this.m_txtListCareer.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.左上对齐;
            this.m_txtListCareer.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListCareer.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListCareer.m_strSaveField = "dictseqid_chr";
            this.m_txtListCareer.m_strShowField = "dictname_vchr";
            this.m_txtListCareer.m_strSQL = null;
            this.m_txtListCareer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListCareer.Name = "m_txtListCareer";
            this.m_txtListCareer.Size = new System.Drawing.Size(141, 26);
            this.m_txtListCareer.TabIndex = 18;
            this.m_txtListCareer.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCareer_GetListDataSource);

            //
            // tabPage11  (健康体检表)
            //
            this.tabPage11.BackColor = System.Drawing.Color.White;
            this.tabPage11.Location = new System.Drawing.Point( 4, 38 );
            this.tabPage11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage11.Size = new System.Drawing.Size(1192, 691);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "健康体检表";
            this.tabPage11.Click += new System.EventHandler(this.tabPage6_Click);

            //
            // tabPage12
            //
            this.tabPage12.AutoScroll = true;
            this.tabPage12.BackColor = System.Drawing.Color.White;
            this.tabPage12.Controls.Add( this.TabControl1 );
            this.tabPage12.Location = new System.Drawing.Point( 4, 38 );
            this.tabPage12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage12.Size = new System.Drawing.Size(1192, 691);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "健康门户";
            //
            // TabControl1
            //
            this.TabControl1.BackBolor = System.Drawing.Color.White;
            this.TabControl1.Controls.Add( this.tabPage13 );
            this.TabControl1.Controls.Add( this.tabPage14 );
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl1.ItemSize = new System.Drawing.Size( 96, 24 );
            this.TabControl1.LineColor = System.Drawing.Color.FromArgb( 206, 206, 206 );
            this.TabControl1.Location = new System.Drawing.Point( 3, 4 );
            this.TabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;

            this.TabControl1.SelectItemBackColor = System.Drawing.Color.White;
            this.TabControl1.SelectItemFontColor = System.Drawing.Color.FromArgb( 246, 142, 53 );
            this.TabControl1.Size = new System.Drawing.Size(1186, 683);
            this.TabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabControl1.TabIndex = 0;
            this.TabControl1.UnSelectItemBackColor = System.Drawing.Color.FromArgb( 187, 187, 187 );
            this.TabControl1.UnSelectItemFontColor = System.Drawing.Color.White;
            this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged_1);
            this.TabControl1.Click += new System.EventHandler(this.tabPage6_Click);
            //
            // tabPage13
            //
   
            this.tabPage13.AutoScroll = true;
            this.tabPage13.BackColor = System.Drawing.Color.White;
            this.tabPage13.Location = new System.Drawing.Point(4, 28);
            this.tabPage13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage13.Size = new System.Drawing.Size( 1178, 651 );
            this.tabPage13.TabIndex = 0;
            this.tabPage13.Text = "接诊记录";
            this.tabPage13.Click += new System.EventHandler(this.tabPage6_Click);
            //
            // tabPage14
            //
            this.tabPage14.AutoScroll = true;
            this.tabPage14.BackColor = System.Drawing.Color.White;
            this.tabPage14.Location = new System.Drawing.Point(4, 28);
            this.tabPage14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage14.Size = new System.Drawing.Size( 1178, 651 );
            this.tabPage14.TabIndex = 1;
            this.tabPage14.Text = "会诊记录";
            this.tabPage14.Click += new System.EventHandler(this.tabPage6_Click);

            //
            // tabPage16 
            //

            this.tabPage16.BackColor = System.Drawing.Color.White;
            this.tabPage16.Controls.Add(this.panel16);
            this.tabPage16.Location = new System.Drawing.Point(4, 38);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(1192, 691);
            this.tabPage16.TabIndex = 12;
            this.tabPage16.Text = "查看档案历史";
            //
            // panel16
            //
            this.panel16.Controls.Add( this.panel47 );
            this.panel16.Location = new System.Drawing.Point(7, 4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size( 940, 683 );
            this.panel16.TabIndex = 0;
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler( this.m_PaintPanel );
            //
            // panel47
            //
            this.panel47.Controls.Add( this.m_lvResult_Show );
            this.panel47.Location = new System.Drawing.Point(6, 5);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(929, 663);
            this.panel47.TabIndex = 3;
            //
            //m_lvResult_Show
            //
            this.m_lvResult_Show.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45,
            this.columnHeader46,
            this.columnHeader47} );
            this.m_lvResult_Show.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lvResult_Show.Font = new System.Drawing.Font( "微软雅黑", 9F );
            this.m_lvResult_Show.FullRowSelect = true;
            this.m_lvResult_Show.GridLines = true;
            this.m_lvResult_Show.HideSelection = false;
            this.m_lvResult_Show.Location = new System.Drawing.Point( 0, 0 );
            this.m_lvResult_Show.MultiSelect = false;
            this.m_lvResult_Show.Name = "m_lvResult_Show";
            this.m_lvResult_Show.OwnerDraw = true;
            this.m_lvResult_Show.Size = new System.Drawing.Size( 929, 518);
            this.m_lvResult_Show.TabIndex = 2;
            this.m_lvResult_Show.UseCompatibleStateImageBehavior = false;
            this.m_lvResult_Show.View = System.Windows.Forms.View.Details;
            this.m_lvResult_Show.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler( this.listView_ColumnWidthChanged );
            this.m_lvResult_Show.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler( this.listView_DrawColumnHeader );
            this.m_lvResult_Show.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler( this.listView_DrawItem );
            this.m_lvResult_Show.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler( this.listView_DrawSubItem );
            this.m_lvResult_Show.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            //
            // columnHeader40
            //
            this.columnHeader40.Text = "姓名";
            //
            // columnHeader41
            //
            this.columnHeader41.Text = "性别";
            //
            // columnHeader42
            //
            this.columnHeader42.Text = "婚姻状况";
            //
            // columnHeader43
            //
            this.columnHeader43.Text = "学历";
            //
            // columnHeader44
            //
            this.columnHeader44.Text = "职业";
            //
            // columnHeader45
            //
            this.columnHeader45.Text = "单位";
            //
            // columnHeader46
            //
            this.columnHeader46.Text = "地址";
            //
            // columnHeader47
            //
            this.columnHeader47.Text = "疾病史";
            //
            // tabPage7 (药物过敏史)
            //
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabPage7.Location = new System.Drawing.Point( 4, 38 );
            this.tabPage7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1192, 691);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "药物过敏史(0)";
            //
            // groupBox3
            //
            this.groupBox3.Location = new System.Drawing.Point( 3, 4 );
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(979, 707);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            //
            // tabPage8 (疾病史)
            //
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.Controls.Add( this.groupBox1 );
            this.tabPage8.Controls.Add( this.label3 );
            this.tabPage8.Controls.Add( this.m_txtHousehold );
            this.tabPage8.Controls.Add( this.m_dtpActiveDate );
            this.tabPage8.Controls.Add( this.label42 );
            this.tabPage8.Controls.Add( this.m_dtpLostDate );
            this.tabPage8.Controls.Add( this.label43 );
            this.tabPage8.Controls.Add( this.m_lblFatherName );
            this.tabPage8.Controls.Add( this.m_txtOldInhabitantCode );
            this.tabPage8.Controls.Add( this.label89 );
            this.tabPage8.Controls.Add( this.m_txtFatherName );
            this.tabPage8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabPage8.Location = new System.Drawing.Point( 4, 38 );
            this.tabPage8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1192, 691);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "疾病史(0)";
            //
            // groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add( this.m_dtpWorkDate );
            this.groupBox1.Controls.Add( this.m_txtPostalCode );
            this.groupBox1.Controls.Add( this.label121 );
            this.groupBox1.Controls.Add( this.m_txtListFamilyCode );
            this.groupBox1.Controls.Add( this.label66 );
            this.groupBox1.Controls.Add( this.label44 );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.m_txtIssueOrgan );
            this.groupBox1.Controls.Add( this.m_txtMotherName );
            this.groupBox1.Controls.Add( this.m_lblMotherName );
            this.groupBox1.Controls.Add( this.m_txtListBideCase );
            this.groupBox1.Controls.Add( this.label33 );
            this.groupBox1.Controls.Add( this.m_txtListNativeP );
            this.groupBox1.Controls.Add( this.label36 );
            this.groupBox1.Controls.Add( this.m_txtMotherCode );
            this.groupBox1.Controls.Add( this.label69 );
            this.groupBox1.Controls.Add( this.m_txtFatherCode );
            this.groupBox1.Controls.Add( this.label67 );
            this.groupBox1.Controls.Add( this.m_dtpDeathDate );
            this.groupBox1.Controls.Add( this.label8 );
            this.groupBox1.Location = new System.Drawing.Point(9, 133);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size( 979, 546 );
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            //
            // m_dtpWorkDate
            //
            this.m_dtpWorkDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpWorkDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpWorkDate.Location = new System.Drawing.Point( 516, 114 );
            this.m_dtpWorkDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.年月日;
            this.m_dtpWorkDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpWorkDate.Mask = "0000年90月90日";
            this.m_dtpWorkDate.Name = "m_dtpWorkDate";
            this.m_dtpWorkDate.Size = new System.Drawing.Size(148, 26);
            this.m_dtpWorkDate.TabIndex = 10;
            this.m_dtpWorkDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpWorkDate.Visible = false;
            //
            // m_txtPostalCode
            //
            this.m_txtPostalCode.BackColor = System.Drawing.SystemColors.Window;

        }
    }
}
