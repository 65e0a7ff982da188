using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;


namespace jalmeDor.CommunityModule
{
    partial class ctlInhabitantIntegrateSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInhabitantIntegrateSelect));
            this.m_scrobScrollBar = new jalmeDor.Base.Control.CustomScrollbar();
            this.m_txtTotal = new System.Windows.Forms.Label();
            this.tStripClear = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_tvwInhabitant = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lstContion = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_radNotIn = new System.Windows.Forms.RadioButton();
            this.m_pnlString = new System.Windows.Forms.Panel();
            this.m_txtContent = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cboDAZT = new System.Windows.Forms.ComboBox();
            this.m_cboStringCondition = new System.Windows.Forms.ComboBox();
            this.labDAZT = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_radOr = new System.Windows.Forms.RadioButton();
            this.m_pnlChronic = new System.Windows.Forms.Panel();
            this.m_txtChronic = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.m_radAnd = new System.Windows.Forms.RadioButton();
            this.m_pnlData = new System.Windows.Forms.Panel();
            this.m_txtEnd = new System.Windows.Forms.TextBox();
            this.m_lblRange = new System.Windows.Forms.Label();
            this.m_txtStart = new System.Windows.Forms.TextBox();
            this.m_cboDataCondition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.m_pnlDate = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartdDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.m_cboDateCondition = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_pnlBool = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.m_radFalse = new System.Windows.Forms.RadioButton();
            this.m_radTrue = new System.Windows.Forms.RadioButton();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnClearCondition = new System.Windows.Forms.Button();
            this.m_btnAddCondition = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_pnlScrollBarBg = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_lblDeath = new System.Windows.Forms.Label();
            this.m_lblMoveOut = new System.Windows.Forms.Label();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSex = new System.Windows.Forms.ColumnHeader();
            this.colNation = new System.Windows.Forms.ColumnHeader();
            this.colBirthday = new System.Windows.Forms.ColumnHeader();
            this.colIdcardNo = new System.Windows.Forms.ColumnHeader();
            this.colHomeAddress = new System.Windows.Forms.ColumnHeader();
            this.colCommunityname = new System.Windows.Forms.ColumnHeader();
            this.colPhoneNumber = new System.Windows.Forms.ColumnHeader();
            this.colHomephone = new System.Windows.Forms.ColumnHeader();
            this.colLinkManName = new System.Windows.Forms.ColumnHeader();
            this.colLinkManPhone = new System.Windows.Forms.ColumnHeader();
            this.colDocCreator = new System.Windows.Forms.ColumnHeader();
            this.colCreateDate = new System.Windows.Forms.ColumnHeader();
            this.colInhabitant = new System.Windows.Forms.ColumnHeader();
            this.colFamilyCode = new System.Windows.Forms.ColumnHeader();
            this.colArchivesstatus = new System.Windows.Forms.ColumnHeader();
            this.m_cmMemu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmdRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdInhabitant = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdFamily = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdChildAndWoman = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdChildChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdChildDeath = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdWoman = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdPagWoman = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdChroses = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdImmunity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdInhabitantDieProve = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_pnlString.SuspendLayout();
            this.m_pnlChronic.SuspendLayout();
            this.m_pnlData.SuspendLayout();
            this.m_pnlDate.SuspendLayout();
            this.m_pnlBool.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_pnlScrollBarBg.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.m_cmMemu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_scrobScrollBar
            // 
            this.m_scrobScrollBar.ChannelColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.m_scrobScrollBar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.DownArrowImage")));
            this.m_scrobScrollBar.LargeChange = 10;
            this.m_scrobScrollBar.Location = new System.Drawing.Point(0, 40);
            this.m_scrobScrollBar.Maximum = 100;
            this.m_scrobScrollBar.Minimum = 0;
            this.m_scrobScrollBar.MinimumSize = new System.Drawing.Size(15, 85);
            this.m_scrobScrollBar.Name = "m_scrobScrollBar";
            this.m_scrobScrollBar.Size = new System.Drawing.Size(18, 555);
            this.m_scrobScrollBar.SmallChange = 1;
            this.m_scrobScrollBar.TabIndex = 5;
            this.m_scrobScrollBar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.ThumbBottomImage")));
            this.m_scrobScrollBar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.ThumbBottomSpanImage")));
            this.m_scrobScrollBar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.ThumbMiddleImage")));
            this.m_scrobScrollBar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.ThumbTopImage")));
            this.m_scrobScrollBar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.ThumbTopSpanImage")));
            this.m_scrobScrollBar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("m_scrobScrollBar.UpArrowImage")));
            this.m_scrobScrollBar.Value = 0;
            this.m_scrobScrollBar.Scroll += new System.EventHandler(this.m_scrobScrollBar_Scroll);
            // 
            // m_txtTotal
            // 
            this.m_txtTotal.AutoSize = true;
            this.m_txtTotal.Location = new System.Drawing.Point(79, 0);
            this.m_txtTotal.Name = "m_txtTotal";
            this.m_txtTotal.Size = new System.Drawing.Size(0, 20);
            this.m_txtTotal.TabIndex = 11;
            // 
            // tStripClear
            // 
            this.tStripClear.Name = "tStripClear";
            this.tStripClear.Size = new System.Drawing.Size(100, 22);
            this.tStripClear.Text = "清空";
            this.tStripClear.Click += new System.EventHandler(this.tStripClear_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "xml.gif");
            this.imageList1.Images.SetKeyName(1, "List_Pic.png");
            // 
            // m_tvwInhabitant
            // 
            this.m_tvwInhabitant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvwInhabitant.ImageIndex = 1;
            this.m_tvwInhabitant.ImageList = this.imageList1;
            this.m_tvwInhabitant.Location = new System.Drawing.Point(3, 22);
            this.m_tvwInhabitant.Name = "m_tvwInhabitant";
            this.m_tvwInhabitant.SelectedImageIndex = 1;
            this.m_tvwInhabitant.Size = new System.Drawing.Size(178, 544);
            this.m_tvwInhabitant.TabIndex = 7;
            this.m_tvwInhabitant.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvwInhabitant_AfterSelect);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_lstContion);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(586, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 191);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条件列表";
            // 
            // m_lstContion
            // 
            this.m_lstContion.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lstContion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstContion.Location = new System.Drawing.Point(3, 22);
            this.m_lstContion.Name = "m_lstContion";
            this.m_lstContion.Size = new System.Drawing.Size(214, 166);
            this.m_lstContion.TabIndex = 1;
            this.m_lstContion.UseCompatibleStateImageBehavior = false;
            this.m_lstContion.View = System.Windows.Forms.View.List;
            this.m_lstContion.Click += new System.EventHandler(this.m_lstContion_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripDelete,
            this.tStripUpdate,
            this.tStripClear});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 70);
            // 
            // tStripDelete
            // 
            this.tStripDelete.Name = "tStripDelete";
            this.tStripDelete.Size = new System.Drawing.Size(100, 22);
            this.tStripDelete.Text = "删除";
            this.tStripDelete.Click += new System.EventHandler(this.tStripDelete_Click);
            // 
            // tStripUpdate
            // 
            this.tStripUpdate.Name = "tStripUpdate";
            this.tStripUpdate.Size = new System.Drawing.Size(100, 22);
            this.tStripUpdate.Text = "修改";
            this.tStripUpdate.Click += new System.EventHandler(this.tStripUpdate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_radNotIn);
            this.groupBox1.Controls.Add(this.m_pnlString);
            this.groupBox1.Controls.Add(this.m_radOr);
            this.groupBox1.Controls.Add(this.m_pnlChronic);
            this.groupBox1.Controls.Add(this.m_radAnd);
            this.groupBox1.Controls.Add(this.m_pnlData);
            this.groupBox1.Controls.Add(this.m_btnExport);
            this.groupBox1.Controls.Add(this.m_pnlDate);
            this.groupBox1.Controls.Add(this.m_cmdExit);
            this.groupBox1.Controls.Add(this.m_pnlBool);
            this.groupBox1.Controls.Add(this.m_btnSelect);
            this.groupBox1.Controls.Add(this.m_btnClearCondition);
            this.groupBox1.Controls.Add(this.m_btnAddCondition);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(190, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 191);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // m_radNotIn
            // 
            this.m_radNotIn.AutoSize = true;
            this.m_radNotIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radNotIn.Location = new System.Drawing.Point(265, 97);
            this.m_radNotIn.Name = "m_radNotIn";
            this.m_radNotIn.Size = new System.Drawing.Size(68, 24);
            this.m_radNotIn.TabIndex = 300;
            this.m_radNotIn.Text = "不包含";
            this.m_radNotIn.UseVisualStyleBackColor = true;
            this.m_radNotIn.Visible = false;
            // 
            // m_pnlString
            // 
            this.m_pnlString.Controls.Add(this.m_txtContent);
            this.m_pnlString.Controls.Add(this.m_cboDAZT);
            this.m_pnlString.Controls.Add(this.m_cboStringCondition);
            this.m_pnlString.Controls.Add(this.labDAZT);
            this.m_pnlString.Controls.Add(this.label1);
            this.m_pnlString.Location = new System.Drawing.Point(20, 27);
            this.m_pnlString.Name = "m_pnlString";
            this.m_pnlString.Size = new System.Drawing.Size(245, 82);
            this.m_pnlString.TabIndex = 0;
            // 
            // m_txtContent
            // 
            this.m_txtContent.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DataStr;
            this.m_txtContent.Location = new System.Drawing.Point(26, 43);
            this.m_txtContent.m_blnFocuseShow = true;
            this.m_txtContent.m_blnIsReGetData = true;
            this.m_txtContent.m_blnPagination = false;
            this.m_txtContent.m_BlnSendTabSelectOK = true;
            this.m_txtContent.m_dtbDataSourse = null;
            this.m_txtContent.m_intDelayTime = 100;
            this.m_txtContent.m_intPageRows = 10;
            this.m_txtContent.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignBottomLeft;
            this.m_txtContent.m_listViewSize = new System.Drawing.Point(250, 200);
            this.m_txtContent.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtContent.m_strSaveField = "dictseqid_chr";
            this.m_txtContent.m_strShowField = "dictname_vchr";
            this.m_txtContent.m_strSQL = null;
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new System.Drawing.Size(205, 26);
            this.m_txtContent.TabIndex = 316;
            this.m_txtContent.Visible = false;
            this.m_txtContent.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtContent_ItemSelectedOK);
            this.m_txtContent.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtContent_GetListDataSource);
            this.m_txtContent.Click += new System.EventHandler(this.m_txtContent_Click);
            // 
            // m_cboDAZT
            // 
            this.m_cboDAZT.FormattingEnabled = true;
            this.m_cboDAZT.Items.AddRange(new object[] {
            "在册",
            "迁出",
            "死亡",
            "注销",
            "空挂"});
            this.m_cboDAZT.Location = new System.Drawing.Point(91, 44);
            this.m_cboDAZT.Name = "m_cboDAZT";
            this.m_cboDAZT.Size = new System.Drawing.Size(140, 28);
            this.m_cboDAZT.TabIndex = 1;
            this.m_cboDAZT.Visible = false;
            // 
            // m_cboStringCondition
            // 
            this.m_cboStringCondition.FormattingEnabled = true;
            this.m_cboStringCondition.Items.AddRange(new object[] {
            "内容是",
            "内容开头是",
            "内容包含",
            "内容结尾是",
            "不包含"});
            this.m_cboStringCondition.Location = new System.Drawing.Point(91, 12);
            this.m_cboStringCondition.Name = "m_cboStringCondition";
            this.m_cboStringCondition.Size = new System.Drawing.Size(140, 28);
            this.m_cboStringCondition.TabIndex = 1;
            // 
            // labDAZT
            // 
            this.labDAZT.AutoSize = true;
            this.labDAZT.Location = new System.Drawing.Point(23, 48);
            this.labDAZT.Name = "labDAZT";
            this.labDAZT.Size = new System.Drawing.Size(65, 20);
            this.labDAZT.TabIndex = 0;
            this.labDAZT.Text = "档案状态";
            this.labDAZT.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "条件类型";
            // 
            // m_radOr
            // 
            this.m_radOr.AutoSize = true;
            this.m_radOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radOr.Location = new System.Drawing.Point(315, 75);
            this.m_radOr.Name = "m_radOr";
            this.m_radOr.Size = new System.Drawing.Size(40, 24);
            this.m_radOr.TabIndex = 299;
            this.m_radOr.Text = "或";
            this.m_radOr.UseVisualStyleBackColor = true;
            // 
            // m_pnlChronic
            // 
            this.m_pnlChronic.Controls.Add(this.m_txtChronic);
            this.m_pnlChronic.Controls.Add(this.label3);
            this.m_pnlChronic.Location = new System.Drawing.Point(19, 29);
            this.m_pnlChronic.Name = "m_pnlChronic";
            this.m_pnlChronic.Size = new System.Drawing.Size(243, 82);
            this.m_pnlChronic.TabIndex = 296;
            // 
            // m_txtChronic
            // 
            this.m_txtChronic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtChronic.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DataStr;
            this.m_txtChronic.Location = new System.Drawing.Point(46, 43);
            this.m_txtChronic.m_blnFocuseShow = true;
            this.m_txtChronic.m_blnIsReGetData = false;
            this.m_txtChronic.m_blnPagination = false;
            this.m_txtChronic.m_BlnSendTabSelectOK = true;
            this.m_txtChronic.m_dtbDataSourse = null;
            this.m_txtChronic.m_intDelayTime = 100;
            this.m_txtChronic.m_intPageRows = 10;
            this.m_txtChronic.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.AlignBottomLeft;
            this.m_txtChronic.m_listViewSize = new System.Drawing.Point(220, 100);
            this.m_txtChronic.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtChronic.m_strSaveField = "dictseqid_chr";
            this.m_txtChronic.m_strShowField = "dictname_vchr";
            this.m_txtChronic.m_strSQL = null;
            this.m_txtChronic.Name = "m_txtChronic";
            this.m_txtChronic.Size = new System.Drawing.Size(171, 26);
            this.m_txtChronic.TabIndex = 44;
            this.m_txtChronic.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtChronic_GetListDataSource);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "请选择疾病：";
            // 
            // m_radAnd
            // 
            this.m_radAnd.AutoSize = true;
            this.m_radAnd.Checked = true;
            this.m_radAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radAnd.Location = new System.Drawing.Point(265, 75);
            this.m_radAnd.Name = "m_radAnd";
            this.m_radAnd.Size = new System.Drawing.Size(40, 24);
            this.m_radAnd.TabIndex = 298;
            this.m_radAnd.TabStop = true;
            this.m_radAnd.Text = "与";
            this.m_radAnd.UseVisualStyleBackColor = true;
            // 
            // m_pnlData
            // 
            this.m_pnlData.AllowDrop = true;
            this.m_pnlData.Controls.Add(this.m_txtEnd);
            this.m_pnlData.Controls.Add(this.m_lblRange);
            this.m_pnlData.Controls.Add(this.m_txtStart);
            this.m_pnlData.Controls.Add(this.m_cboDataCondition);
            this.m_pnlData.Controls.Add(this.label2);
            this.m_pnlData.Location = new System.Drawing.Point(16, 30);
            this.m_pnlData.Name = "m_pnlData";
            this.m_pnlData.Size = new System.Drawing.Size(251, 82);
            this.m_pnlData.TabIndex = 5;
            // 
            // m_txtEnd
            // 
            this.m_txtEnd.Location = new System.Drawing.Point(164, 45);
            this.m_txtEnd.Name = "m_txtEnd";
            this.m_txtEnd.Size = new System.Drawing.Size(75, 26);
            this.m_txtEnd.TabIndex = 8;
            // 
            // m_lblRange
            // 
            this.m_lblRange.AutoSize = true;
            this.m_lblRange.Location = new System.Drawing.Point(149, 56);
            this.m_lblRange.Name = "m_lblRange";
            this.m_lblRange.Size = new System.Drawing.Size(19, 20);
            this.m_lblRange.TabIndex = 7;
            this.m_lblRange.Text = "~";
            // 
            // m_txtStart
            // 
            this.m_txtStart.Location = new System.Drawing.Point(75, 45);
            this.m_txtStart.Name = "m_txtStart";
            this.m_txtStart.Size = new System.Drawing.Size(75, 26);
            this.m_txtStart.TabIndex = 6;
            // 
            // m_cboDataCondition
            // 
            this.m_cboDataCondition.FormattingEnabled = true;
            this.m_cboDataCondition.Items.AddRange(new object[] {
            "等于",
            "范围",
            "大于",
            "大于等于",
            "小于",
            "小于等于",
            "不等于"});
            this.m_cboDataCondition.Location = new System.Drawing.Point(75, 14);
            this.m_cboDataCondition.Name = "m_cboDataCondition";
            this.m_cboDataCondition.Size = new System.Drawing.Size(164, 28);
            this.m_cboDataCondition.TabIndex = 3;
            this.m_cboDataCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboDataCondition_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "条件类型";
            // 
            // m_btnExport
            // 
            this.m_btnExport.BackColor = System.Drawing.Color.White;
            this.m_btnExport.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnExport.Location = new System.Drawing.Point(99, 137);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(52, 34);
            this.m_btnExport.TabIndex = 297;
            this.m_btnExport.Text = "导出";
            this.m_btnExport.UseVisualStyleBackColor = false;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            this.m_btnExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnExport.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnExport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_pnlDate
            // 
            this.m_pnlDate.Controls.Add(this.label6);
            this.m_pnlDate.Controls.Add(this.m_dtpEndDate);
            this.m_pnlDate.Controls.Add(this.m_dtpStartdDate);
            this.m_pnlDate.Controls.Add(this.label4);
            this.m_pnlDate.Controls.Add(this.m_cboDateCondition);
            this.m_pnlDate.Controls.Add(this.label5);
            this.m_pnlDate.Location = new System.Drawing.Point(15, 31);
            this.m_pnlDate.Name = "m_pnlDate";
            this.m_pnlDate.Size = new System.Drawing.Size(253, 82);
            this.m_pnlDate.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(60, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 20);
            this.label6.TabIndex = 113;
            this.label6.Text = "到";
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(87, 75);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.长时间格式;
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(164, 23);
            this.m_dtpEndDate.TabIndex = 112;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpStartdDate
            // 
            this.m_dtpStartdDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStartdDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartdDate.Location = new System.Drawing.Point(72, 43);
            this.m_dtpStartdDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.长时间格式;
            this.m_dtpStartdDate.Mask = "0000年90月90日";
            this.m_dtpStartdDate.Name = "m_dtpStartdDate";
            this.m_dtpStartdDate.Size = new System.Drawing.Size(164, 23);
            this.m_dtpStartdDate.TabIndex = 111;
            this.m_dtpStartdDate.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "从";
            // 
            // m_cboDateCondition
            // 
            this.m_cboDateCondition.FormattingEnabled = true;
            this.m_cboDateCondition.Items.AddRange(new object[] {
            "日期是",
            "范围"});
            this.m_cboDateCondition.Location = new System.Drawing.Point(72, 13);
            this.m_cboDateCondition.Name = "m_cboDateCondition";
            this.m_cboDateCondition.Size = new System.Drawing.Size(164, 28);
            this.m_cboDateCondition.TabIndex = 3;
            this.m_cboDateCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboDateCondition_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "条件类型";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.Color.White;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdExit.Location = new System.Drawing.Point(243, 137);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(51, 34);
            this.m_cmdExit.TabIndex = 295;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_pnlBool
            // 
            this.m_pnlBool.Controls.Add(this.label7);
            this.m_pnlBool.Controls.Add(this.m_radFalse);
            this.m_pnlBool.Controls.Add(this.m_radTrue);
            this.m_pnlBool.Location = new System.Drawing.Point(22, 31);
            this.m_pnlBool.Name = "m_pnlBool";
            this.m_pnlBool.Size = new System.Drawing.Size(229, 82);
            this.m_pnlBool.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 5;
            this.label7.Text = "请选择：";
            // 
            // m_radFalse
            // 
            this.m_radFalse.AutoSize = true;
            this.m_radFalse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radFalse.Location = new System.Drawing.Point(141, 47);
            this.m_radFalse.Name = "m_radFalse";
            this.m_radFalse.Size = new System.Drawing.Size(40, 24);
            this.m_radFalse.TabIndex = 4;
            this.m_radFalse.Text = "否";
            this.m_radFalse.UseVisualStyleBackColor = true;
            // 
            // m_radTrue
            // 
            this.m_radTrue.AutoSize = true;
            this.m_radTrue.Checked = true;
            this.m_radTrue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_radTrue.Location = new System.Drawing.Point(65, 47);
            this.m_radTrue.Name = "m_radTrue";
            this.m_radTrue.Size = new System.Drawing.Size(40, 24);
            this.m_radTrue.TabIndex = 3;
            this.m_radTrue.TabStop = true;
            this.m_radTrue.Text = "是";
            this.m_radTrue.UseVisualStyleBackColor = true;
            // 
            // m_btnSelect
            // 
            this.m_btnSelect.BackColor = System.Drawing.Color.White;
            this.m_btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSelect.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnSelect.Location = new System.Drawing.Point(160, 137);
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.Size = new System.Drawing.Size(76, 34);
            this.m_btnSelect.TabIndex = 295;
            this.m_btnSelect.Text = "查询";
            this.m_btnSelect.UseVisualStyleBackColor = false;
            this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
            this.m_btnSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnSelect.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_btnClearCondition
            // 
            this.m_btnClearCondition.BackColor = System.Drawing.Color.White;
            this.m_btnClearCondition.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnClearCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnClearCondition.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnClearCondition.Location = new System.Drawing.Point(14, 137);
            this.m_btnClearCondition.Name = "m_btnClearCondition";
            this.m_btnClearCondition.Size = new System.Drawing.Size(76, 34);
            this.m_btnClearCondition.TabIndex = 294;
            this.m_btnClearCondition.Text = "清空条件";
            this.m_btnClearCondition.UseVisualStyleBackColor = false;
            this.m_btnClearCondition.Click += new System.EventHandler(this.frmInhabitantIntegrateSelect_Click);
            this.m_btnClearCondition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnClearCondition.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnClearCondition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_btnAddCondition
            // 
            this.m_btnAddCondition.BackColor = System.Drawing.Color.White;
            this.m_btnAddCondition.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnAddCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAddCondition.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnAddCondition.Location = new System.Drawing.Point(301, 137);
            this.m_btnAddCondition.Name = "m_btnAddCondition";
            this.m_btnAddCondition.Size = new System.Drawing.Size(76, 34);
            this.m_btnAddCondition.TabIndex = 293;
            this.m_btnAddCondition.Text = "添加条件";
            this.m_btnAddCondition.UseVisualStyleBackColor = false;
            this.m_btnAddCondition.Click += new System.EventHandler(this.m_btnAddCondition_Click);
            this.m_btnAddCondition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnAddCondition.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnAddCondition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_pnlScrollBarBg);
            this.groupBox3.Controls.Add(this.m_tvwInhabitant);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(184, 569);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "可选条件";
            // 
            // m_pnlScrollBarBg
            // 
            this.m_pnlScrollBarBg.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlScrollBarBg.Controls.Add(this.m_scrobScrollBar);
            this.m_pnlScrollBarBg.Location = new System.Drawing.Point(161, 23);
            this.m_pnlScrollBarBg.Name = "m_pnlScrollBarBg";
            this.m_pnlScrollBarBg.Size = new System.Drawing.Size(18, 543);
            this.m_pnlScrollBarBg.TabIndex = 301;
            this.m_pnlScrollBarBg.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.m_lblDeath);
            this.groupBox4.Controls.Add(this.m_lblMoveOut);
            this.groupBox4.Controls.Add(this.m_lvResult);
            this.groupBox4.Controls.Add(this.m_txtTotal);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox4.Location = new System.Drawing.Point(190, 194);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(618, 375);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询结果";
            // 
            // m_lblDeath
            // 
            this.m_lblDeath.AutoSize = true;
            this.m_lblDeath.ForeColor = System.Drawing.Color.Red;
            this.m_lblDeath.Location = new System.Drawing.Point(406, 0);
            this.m_lblDeath.Name = "m_lblDeath";
            this.m_lblDeath.Size = new System.Drawing.Size(0, 20);
            this.m_lblDeath.TabIndex = 294;
            // 
            // m_lblMoveOut
            // 
            this.m_lblMoveOut.AutoSize = true;
            this.m_lblMoveOut.ForeColor = System.Drawing.Color.Blue;
            this.m_lblMoveOut.Location = new System.Drawing.Point(226, 0);
            this.m_lblMoveOut.Name = "m_lblMoveOut";
            this.m_lblMoveOut.Size = new System.Drawing.Size(0, 20);
            this.m_lblMoveOut.TabIndex = 293;
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSex,
            this.colNation,
            this.colBirthday,
            this.colIdcardNo,
            this.colHomeAddress,
            this.colCommunityname,
            this.colPhoneNumber,
            this.colHomephone,
            this.colLinkManName,
            this.colLinkManPhone,
            this.colDocCreator,
            this.colCreateDate,
            this.colInhabitant,
            this.colFamilyCode,
            this.colArchivesstatus});
            this.m_lvResult.ContextMenuStrip = this.m_cmMemu;
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(3, 22);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(612, 350);
            this.m_lvResult.TabIndex = 292;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvResult_ColumnClick);
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.DoubleClick += new System.EventHandler(this.m_lvResult_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "姓名";
            // 
            // colSex
            // 
            this.colSex.Text = "性别";
            this.colSex.Width = 50;
            // 
            // colNation
            // 
            this.colNation.Text = "民族";
            this.colNation.Width = 70;
            // 
            // colBirthday
            // 
            this.colBirthday.Text = "出生日期";
            this.colBirthday.Width = 100;
            // 
            // colIdcardNo
            // 
            this.colIdcardNo.Text = "身份证号";
            this.colIdcardNo.Width = 140;
            // 
            // colHomeAddress
            // 
            this.colHomeAddress.Text = "家庭地址";
            this.colHomeAddress.Width = 250;
            // 
            // colCommunityname
            // 
            this.colCommunityname.Text = "居委会";
            this.colCommunityname.Width = 140;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.Text = "本人电话";
            this.colPhoneNumber.Width = 100;
            // 
            // colHomephone
            // 
            this.colHomephone.Text = "家庭电话";
            this.colHomephone.Width = 90;
            // 
            // colLinkManName
            // 
            this.colLinkManName.Text = "联系人";
            this.colLinkManName.Width = 100;
            // 
            // colLinkManPhone
            // 
            this.colLinkManPhone.Text = "联系人电话";
            this.colLinkManPhone.Width = 100;
            // 
            // colDocCreator
            // 
            this.colDocCreator.Text = "建档医生";
            this.colDocCreator.Width = 100;
            // 
            // colCreateDate
            // 
            this.colCreateDate.Text = "建档日期";
            this.colCreateDate.Width = 100;
            // 
            // colInhabitant
            // 
            this.colInhabitant.Text = "居民编号";
            this.colInhabitant.Width = 140;
            // 
            // colFamilyCode
            // 
            this.colFamilyCode.Text = "家庭编号";
            this.colFamilyCode.Width = 140;
            // 
            // colArchivesstatus
            // 
            this.colArchivesstatus.Text = "档案状态";
            this.colArchivesstatus.Width = 90;
            // 
            // m_cmMemu
            // 
            this.m_cmMemu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdRecord,
            this.m_cmdChildAndWoman,
            this.m_cmdChroses,
            this.m_cmdImmunity,
            this.m_cmdInhabitantDieProve,
            this.m_cmdConfig});
            this.m_cmMemu.Name = "m_cmMemu";
            this.m_cmMemu.Size = new System.Drawing.Size(197, 136);
            // 
            // m_cmdRecord
            // 
            this.m_cmdRecord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdInhabitant,
            this.m_cmdFamily});
            this.m_cmdRecord.Name = "m_cmdRecord";
            this.m_cmdRecord.Size = new System.Drawing.Size(196, 22);
            this.m_cmdRecord.Text = "档案管理";
            // 
            // m_cmdInhabitant
            // 
            this.m_cmdInhabitant.Name = "m_cmdInhabitant";
            this.m_cmdInhabitant.Size = new System.Drawing.Size(118, 22);
            this.m_cmdInhabitant.Text = "居民档案";
            this.m_cmdInhabitant.Click += new System.EventHandler(this.m_cmdInhabitant_Click);
            // 
            // m_cmdFamily
            // 
            this.m_cmdFamily.Name = "m_cmdFamily";
            this.m_cmdFamily.Size = new System.Drawing.Size(118, 22);
            this.m_cmdFamily.Text = "家庭档案";
            this.m_cmdFamily.Click += new System.EventHandler(this.m_cmdFamily_Click);
            // 
            // m_cmdChildAndWoman
            // 
            this.m_cmdChildAndWoman.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdChildChecked,
            this.m_cmdChildDeath,
            this.m_cmdWoman,
            this.m_cmdPagWoman});
            this.m_cmdChildAndWoman.Name = "m_cmdChildAndWoman";
            this.m_cmdChildAndWoman.Size = new System.Drawing.Size(196, 22);
            this.m_cmdChildAndWoman.Text = "妇幼保健管理";
            // 
            // m_cmdChildChecked
            // 
            this.m_cmdChildChecked.Name = "m_cmdChildChecked";
            this.m_cmdChildChecked.Size = new System.Drawing.Size(142, 22);
            this.m_cmdChildChecked.Text = "儿童健康检查";
            this.m_cmdChildChecked.Click += new System.EventHandler(this.m_cmdChildChecked_Click);
            // 
            // m_cmdChildDeath
            // 
            this.m_cmdChildDeath.Name = "m_cmdChildDeath";
            this.m_cmdChildDeath.Size = new System.Drawing.Size(142, 22);
            this.m_cmdChildDeath.Text = "儿童死亡管理";
            this.m_cmdChildDeath.Click += new System.EventHandler(this.m_cmdChildDeath_Click);
            // 
            // m_cmdWoman
            // 
            this.m_cmdWoman.Name = "m_cmdWoman";
            this.m_cmdWoman.Size = new System.Drawing.Size(142, 22);
            this.m_cmdWoman.Text = "妇女专项保健";
            this.m_cmdWoman.Click += new System.EventHandler(this.m_cmdWoman_Click);
            // 
            // m_cmdPagWoman
            // 
            this.m_cmdPagWoman.Name = "m_cmdPagWoman";
            this.m_cmdPagWoman.Size = new System.Drawing.Size(142, 22);
            this.m_cmdPagWoman.Text = "孕产妇管理";
            this.m_cmdPagWoman.Click += new System.EventHandler(this.m_cmdPagWoman_Click);
            // 
            // m_cmdChroses
            // 
            this.m_cmdChroses.Name = "m_cmdChroses";
            this.m_cmdChroses.Size = new System.Drawing.Size(196, 22);
            this.m_cmdChroses.Text = "慢病管理";
            this.m_cmdChroses.Click += new System.EventHandler(this.m_cmdChroses_Click);
            // 
            // m_cmdImmunity
            // 
            this.m_cmdImmunity.Enabled = false;
            this.m_cmdImmunity.Name = "m_cmdImmunity";
            this.m_cmdImmunity.Size = new System.Drawing.Size(196, 22);
            this.m_cmdImmunity.Text = "计划免疫管理";
            // 
            // m_cmdInhabitantDieProve
            // 
            this.m_cmdInhabitantDieProve.Name = "m_cmdInhabitantDieProve";
            this.m_cmdInhabitantDieProve.Size = new System.Drawing.Size(196, 22);
            this.m_cmdInhabitantDieProve.Text = "居民死亡医学证明管理";
            this.m_cmdInhabitantDieProve.Click += new System.EventHandler(this.m_cmdInhabitantDieProve_Click);
            // 
            // m_cmdConfig
            // 
            this.m_cmdConfig.Name = "m_cmdConfig";
            this.m_cmdConfig.Size = new System.Drawing.Size(196, 22);
            this.m_cmdConfig.Text = "自定义显示列";
            this.m_cmdConfig.Click += new System.EventHandler(this.m_cmdConfigView_Click);
            // 
            // ctlInhabitantIntegrateSelect
            // 
            this.AccessibleDescription = "综合查询";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlInhabitantIntegrateSelect";
            this.Size = new System.Drawing.Size(810, 569);
            this.Load += new System.EventHandler(this.ctlInhabitantIntegrateSelect_Load);
            this.SizeChanged += new System.EventHandler(this.ctlInhabitantIntegrateSelect_SizeChanged);
            this.Click += new System.EventHandler(this.frmInhabitantIntegrateSelect_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ctlInhabitantIntegrateSelect_Paint);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_pnlString.ResumeLayout(false);
            this.m_pnlString.PerformLayout();
            this.m_pnlChronic.ResumeLayout(false);
            this.m_pnlChronic.PerformLayout();
            this.m_pnlData.ResumeLayout(false);
            this.m_pnlData.PerformLayout();
            this.m_pnlDate.ResumeLayout(false);
            this.m_pnlDate.PerformLayout();
            this.m_pnlBool.ResumeLayout(false);
            this.m_pnlBool.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.m_pnlScrollBarBg.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.m_cmMemu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
