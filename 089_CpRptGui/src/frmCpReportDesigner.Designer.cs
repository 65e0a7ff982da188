using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
namespace Cp.Rpt.Gui
{
    partial class frmCpReportDesigner: jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel m_palLeft;
        public System.Windows.Forms.Button m_btnPrintReport;
        public System.Windows.Forms.Button m_btnQueryData;
        public Button m_cmdAddCondition;
        public Button m_cmdClearCondition;
        internal ListBox m_lstConditionList;
        public ContextMenuStrip contextMenuStrip1;
        public ToolStripMenuItem 打开文件ToolStripMenuItem;
        internal Label lblLongTextConditionType;
        internal TextBox m_txtCondition;
        public ComboBox m_comStrBoolIntDate;
        public Panel panel1;
        public BackgroundWorker backgroundWorker1;
        internal TextBox m_txtReportName;
        internal System.Windows.Forms.Label label1;
        public DateTimePicker m_dtpJSSJ;
        public DateTimePicker m_dtpKSSJ;
        internal Label l_lblname1;
        internal Label label2;
        private ListView m_lsvDeptList;
        private ColumnHeader columnHeader8;
        private ContextMenuStrip 查询条件列表;
        private ToolStripMenuItem 删除该查询条件ToolStripMenuItem;
        internal Label m_lblConditon;
        private Button m_btnAdd;
        private Button m_btnModify;
        private GroupBox m_gpbConditon;
        internal TextBox m_txtMoreConditionName;
        public System.Windows.Forms.ListView m_lsvDeptList1;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private ContextMenuStrip 删除查询集合;
        private ToolStripMenuItem 删除该查询集合ToolStripMenuItem;
        private ColumnHeader columnHeader9;
        private Panel panel3;
        public RadioButton m_radioconditionAND;
        public RadioButton m_radioconditionOR;
        public TreeView m_listRportInfo;
        private Panel panel4;
        private GroupBox groupBox1;
        private Panel panel5;
        public DataGridView m_dgvRpt;
        private GroupBox groupBox2;
        private GroupBox groupBox3;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_palLeft = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_listRportInfo = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtReportName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdClearCondition = new System.Windows.Forms.Button();
            this.m_cmdAddCondition = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_radioconditionAND = new System.Windows.Forms.RadioButton();
            this.m_radioconditionOR = new System.Windows.Forms.RadioButton();
            this.m_dtpKSSJ = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.l_lblname1 = new System.Windows.Forms.Label();
            this.m_dtpJSSJ = new System.Windows.Forms.DateTimePicker();
            this.m_comStrBoolIntDate = new System.Windows.Forms.ComboBox();
            this.m_txtCondition = new System.Windows.Forms.TextBox();
            this.lblLongTextConditionType = new System.Windows.Forms.Label();
            this.m_lsvDeptList = new System.Windows.Forms.ListView();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_lstConditionList = new System.Windows.Forms.ListBox();
            this.查询条件列表 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除该查询条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnPrintReport = new System.Windows.Forms.Button();
            this.m_btnQueryData = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.m_lblConditon = new System.Windows.Forms.Label();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_btnModify = new System.Windows.Forms.Button();
            this.m_gpbConditon = new System.Windows.Forms.GroupBox();
            this.m_txtMoreConditionName = new System.Windows.Forms.TextBox();
            this.m_lsvDeptList1 = new System.Windows.Forms.ListView();
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.删除查询集合 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除该查询集合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_dgvRpt = new System.Windows.Forms.DataGridView();
            this.m_palLeft.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.查询条件列表.SuspendLayout();
            this.m_gpbConditon.SuspendLayout();
            this.删除查询集合.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRpt)).BeginInit();
            this.SuspendLayout();
            // 
            // m_palLeft
            // 
            this.m_palLeft.Controls.Add(this.groupBox2);
            this.m_palLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_palLeft.Location = new System.Drawing.Point(0, 0);
            this.m_palLeft.Name = "m_palLeft";
            this.m_palLeft.Padding = new System.Windows.Forms.Padding(5);
            this.m_palLeft.Size = new System.Drawing.Size(241, 734);
            this.m_palLeft.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_listRportInfo);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(5, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.groupBox2.Size = new System.Drawing.Size(231, 724);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "报表菜单";
            // 
            // m_listRportInfo
            // 
            this.m_listRportInfo.BackColor = System.Drawing.Color.White;
            this.m_listRportInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listRportInfo.ForeColor = System.Drawing.Color.Black;
            this.m_listRportInfo.HotTracking = true;
            this.m_listRportInfo.Location = new System.Drawing.Point(5, 19);
            this.m_listRportInfo.Name = "m_listRportInfo";
            this.m_listRportInfo.PathSeparator = ">>";
            this.m_listRportInfo.ShowNodeToolTips = true;
            this.m_listRportInfo.Size = new System.Drawing.Size(221, 700);
            this.m_listRportInfo.TabIndex = 3;
            this.m_listRportInfo.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_listRportInfo_NodeMouseClick);
            this.m_listRportInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listRportInfo_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开文件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 26);
            // 
            // 打开文件ToolStripMenuItem
            // 
            this.打开文件ToolStripMenuItem.Name = "打开文件ToolStripMenuItem";
            this.打开文件ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.打开文件ToolStripMenuItem.Text = "新增报表";
            this.打开文件ToolStripMenuItem.Click += new System.EventHandler(this.打开文件ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(7, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 10000012;
            this.label1.Text = "报表名称：";
            // 
            // m_txtReportName
            // 
            this.m_txtReportName.BackColor = System.Drawing.Color.White;
            this.m_txtReportName.Font = new System.Drawing.Font("宋体", 9F);
            this.m_txtReportName.ForeColor = System.Drawing.Color.Black;
            this.m_txtReportName.Location = new System.Drawing.Point(73, 5);
            this.m_txtReportName.Name = "m_txtReportName";
            this.m_txtReportName.ReadOnly = true;
            this.m_txtReportName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtReportName.Size = new System.Drawing.Size(211, 21);
            this.m_txtReportName.TabIndex = 10000011;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_cmdClearCondition);
            this.panel1.Controls.Add(this.m_cmdAddCondition);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_dtpKSSJ);
            this.panel1.Controls.Add(this.m_txtReportName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.l_lblname1);
            this.panel1.Controls.Add(this.m_dtpJSSJ);
            this.panel1.Controls.Add(this.m_comStrBoolIntDate);
            this.panel1.Controls.Add(this.m_txtCondition);
            this.panel1.Controls.Add(this.lblLongTextConditionType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 183);
            this.panel1.TabIndex = 10000010;
            // 
            // m_cmdClearCondition
            // 
            this.m_cmdClearCondition.AccessibleDescription = "清空条件";
            this.m_cmdClearCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.m_cmdClearCondition.Location = new System.Drawing.Point(214, 140);
            this.m_cmdClearCondition.Name = "m_cmdClearCondition";
            this.m_cmdClearCondition.Size = new System.Drawing.Size(70, 23);
            this.m_cmdClearCondition.TabIndex = 5502;
            this.m_cmdClearCondition.Text = "清空条件";
            this.m_cmdClearCondition.UseVisualStyleBackColor = false;
            this.m_cmdClearCondition.Click += new System.EventHandler(this.m_cmdClearCondition_Click);
            // 
            // m_cmdAddCondition
            // 
            this.m_cmdAddCondition.AccessibleDescription = "添加条件";
            this.m_cmdAddCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.m_cmdAddCondition.Location = new System.Drawing.Point(138, 140);
            this.m_cmdAddCondition.Name = "m_cmdAddCondition";
            this.m_cmdAddCondition.Size = new System.Drawing.Size(70, 23);
            this.m_cmdAddCondition.TabIndex = 5501;
            this.m_cmdAddCondition.Text = "添加条件";
            this.m_cmdAddCondition.UseVisualStyleBackColor = false;
            this.m_cmdAddCondition.Click += new System.EventHandler(this.m_cmdAddCondition_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_radioconditionAND);
            this.panel3.Controls.Add(this.m_radioconditionOR);
            this.panel3.Location = new System.Drawing.Point(6, 140);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(107, 21);
            this.panel3.TabIndex = 10000031;
            // 
            // m_radioconditionAND
            // 
            this.m_radioconditionAND.AutoSize = true;
            this.m_radioconditionAND.Checked = true;
            this.m_radioconditionAND.Location = new System.Drawing.Point(3, 3);
            this.m_radioconditionAND.Name = "m_radioconditionAND";
            this.m_radioconditionAND.Size = new System.Drawing.Size(47, 16);
            this.m_radioconditionAND.TabIndex = 10000029;
            this.m_radioconditionAND.TabStop = true;
            this.m_radioconditionAND.Text = "并且";
            this.m_radioconditionAND.UseVisualStyleBackColor = true;
            // 
            // m_radioconditionOR
            // 
            this.m_radioconditionOR.AutoSize = true;
            this.m_radioconditionOR.Location = new System.Drawing.Point(51, 3);
            this.m_radioconditionOR.Name = "m_radioconditionOR";
            this.m_radioconditionOR.Size = new System.Drawing.Size(47, 16);
            this.m_radioconditionOR.TabIndex = 10000030;
            this.m_radioconditionOR.Text = "或者";
            this.m_radioconditionOR.UseVisualStyleBackColor = true;
            // 
            // m_dtpKSSJ
            // 
            this.m_dtpKSSJ.Location = new System.Drawing.Point(74, 75);
            this.m_dtpKSSJ.Name = "m_dtpKSSJ";
            this.m_dtpKSSJ.Size = new System.Drawing.Size(211, 21);
            this.m_dtpKSSJ.TabIndex = 10000015;
            this.m_dtpKSSJ.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(50, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 10000019;
            this.label2.Text = "至";
            this.label2.Visible = false;
            // 
            // l_lblname1
            // 
            this.l_lblname1.AutoEllipsis = true;
            this.l_lblname1.AutoSize = true;
            this.l_lblname1.Font = new System.Drawing.Font("宋体", 9F);
            this.l_lblname1.Location = new System.Drawing.Point(166, 32);
            this.l_lblname1.Name = "l_lblname1";
            this.l_lblname1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.l_lblname1.Size = new System.Drawing.Size(11, 12);
            this.l_lblname1.TabIndex = 10000017;
            this.l_lblname1.Text = "X";
            this.l_lblname1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_dtpJSSJ
            // 
            this.m_dtpJSSJ.Location = new System.Drawing.Point(74, 108);
            this.m_dtpJSSJ.Name = "m_dtpJSSJ";
            this.m_dtpJSSJ.Size = new System.Drawing.Size(211, 21);
            this.m_dtpJSSJ.TabIndex = 10000016;
            this.m_dtpJSSJ.Visible = false;
            // 
            // m_comStrBoolIntDate
            // 
            this.m_comStrBoolIntDate.FormattingEnabled = true;
            this.m_comStrBoolIntDate.Items.AddRange(new object[] {
            "内容包含",
            "内容结尾是",
            "内容开头是",
            "内容是"});
            this.m_comStrBoolIntDate.Location = new System.Drawing.Point(73, 50);
            this.m_comStrBoolIntDate.Name = "m_comStrBoolIntDate";
            this.m_comStrBoolIntDate.Size = new System.Drawing.Size(211, 20);
            this.m_comStrBoolIntDate.TabIndex = 10000009;
            this.m_comStrBoolIntDate.Visible = false;
            this.m_comStrBoolIntDate.SelectedIndexChanged += new System.EventHandler(this.m_comstringbool_SelectedIndexChanged);
            // 
            // m_txtCondition
            // 
            this.m_txtCondition.BackColor = System.Drawing.Color.White;
            this.m_txtCondition.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtCondition.ForeColor = System.Drawing.Color.Black;
            this.m_txtCondition.Location = new System.Drawing.Point(73, 74);
            this.m_txtCondition.Name = "m_txtCondition";
            this.m_txtCondition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtCondition.Size = new System.Drawing.Size(209, 23);
            this.m_txtCondition.TabIndex = 10000007;
            this.m_txtCondition.Visible = false;
            this.m_txtCondition.Click += new System.EventHandler(this.m_txtCondition_Click);
            this.m_txtCondition.TextChanged += new System.EventHandler(this.m_txtCondition_Click);
            this.m_txtCondition.Enter += new System.EventHandler(this.m_txtCondition_Enter);
            this.m_txtCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCondition_KeyDown);
            this.m_txtCondition.Leave += new System.EventHandler(this.m_txtCondition_Leave);
            // 
            // lblLongTextConditionType
            // 
            this.lblLongTextConditionType.AutoSize = true;
            this.lblLongTextConditionType.Font = new System.Drawing.Font("宋体", 9F);
            this.lblLongTextConditionType.Location = new System.Drawing.Point(7, 35);
            this.lblLongTextConditionType.Name = "lblLongTextConditionType";
            this.lblLongTextConditionType.Size = new System.Drawing.Size(65, 12);
            this.lblLongTextConditionType.TabIndex = 10000008;
            this.lblLongTextConditionType.Text = "条件类型：";
            // 
            // m_lsvDeptList
            // 
            this.m_lsvDeptList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
            this.m_lsvDeptList.FullRowSelect = true;
            this.m_lsvDeptList.GridLines = true;
            this.m_lsvDeptList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvDeptList.Location = new System.Drawing.Point(82, 135);
            this.m_lsvDeptList.MultiSelect = false;
            this.m_lsvDeptList.Name = "m_lsvDeptList";
            this.m_lsvDeptList.Size = new System.Drawing.Size(208, 89);
            this.m_lsvDeptList.TabIndex = 10000026;
            this.m_lsvDeptList.UseCompatibleStateImageBehavior = false;
            this.m_lsvDeptList.View = System.Windows.Forms.View.Details;
            this.m_lsvDeptList.Visible = false;
            this.m_lsvDeptList.DoubleClick += new System.EventHandler(this.m_lsvDeptList_DoubleClick);
            this.m_lsvDeptList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvDeptList_KeyDown);
            this.m_lsvDeptList.Leave += new System.EventHandler(this.m_lsvDeptList_Leave);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 140;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 0;
            // 
            // m_lstConditionList
            // 
            this.m_lstConditionList.AccessibleDescription = "查询条件列表";
            this.m_lstConditionList.BackColor = System.Drawing.Color.White;
            this.m_lstConditionList.ContextMenuStrip = this.查询条件列表;
            this.m_lstConditionList.ForeColor = System.Drawing.Color.Black;
            this.m_lstConditionList.HorizontalScrollbar = true;
            this.m_lstConditionList.ItemHeight = 12;
            this.m_lstConditionList.Location = new System.Drawing.Point(9, 20);
            this.m_lstConditionList.Name = "m_lstConditionList";
            this.m_lstConditionList.Size = new System.Drawing.Size(361, 100);
            this.m_lstConditionList.TabIndex = 1104;
            // 
            // 查询条件列表
            // 
            this.查询条件列表.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除该查询条件ToolStripMenuItem});
            this.查询条件列表.Name = "查询条件列表";
            this.查询条件列表.Size = new System.Drawing.Size(155, 48);
            this.查询条件列表.Opening += new System.ComponentModel.CancelEventHandler(this.查询条件列表_Opening);
            // 
            // 删除该查询条件ToolStripMenuItem
            // 
            this.删除该查询条件ToolStripMenuItem.Name = "删除该查询条件ToolStripMenuItem";
            this.删除该查询条件ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.删除该查询条件ToolStripMenuItem.Text = "删除该查询条件";
            this.删除该查询条件ToolStripMenuItem.Click += new System.EventHandler(this.删除该查询条件ToolStripMenuItem_Click);
            // 
            // m_btnPrintReport
            // 
            this.m_btnPrintReport.AccessibleDescription = "打印报表";
            this.m_btnPrintReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.m_btnPrintReport.Location = new System.Drawing.Point(376, 76);
            this.m_btnPrintReport.Name = "m_btnPrintReport";
            this.m_btnPrintReport.Size = new System.Drawing.Size(70, 42);
            this.m_btnPrintReport.TabIndex = 5504;
            this.m_btnPrintReport.Text = "打印当前报表数据";
            this.m_btnPrintReport.UseVisualStyleBackColor = false;
            this.m_btnPrintReport.Click += new System.EventHandler(this.m_btnPrintReport_Click);
            // 
            // m_btnQueryData
            // 
            this.m_btnQueryData.AccessibleDescription = "查询数据";
            this.m_btnQueryData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.m_btnQueryData.Location = new System.Drawing.Point(375, 24);
            this.m_btnQueryData.Name = "m_btnQueryData";
            this.m_btnQueryData.Size = new System.Drawing.Size(70, 38);
            this.m_btnQueryData.TabIndex = 5503;
            this.m_btnQueryData.Text = "查询当前报表数据";
            this.m_btnQueryData.UseVisualStyleBackColor = false;
            this.m_btnQueryData.Click += new System.EventHandler(this.m_btnQueryData_Click);
            // 
            // m_lblConditon
            // 
            this.m_lblConditon.AutoSize = true;
            this.m_lblConditon.Font = new System.Drawing.Font("宋体", 9F);
            this.m_lblConditon.Location = new System.Drawing.Point(7, 19);
            this.m_lblConditon.Name = "m_lblConditon";
            this.m_lblConditon.Size = new System.Drawing.Size(77, 12);
            this.m_lblConditon.TabIndex = 10000009;
            this.m_lblConditon.Text = "条件集合名：";
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Location = new System.Drawing.Point(85, 41);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(178, 23);
            this.m_btnAdd.TabIndex = 10000010;
            this.m_btnAdd.Text = "新增该查询条件集合";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // m_btnModify
            // 
            this.m_btnModify.Location = new System.Drawing.Point(269, 40);
            this.m_btnModify.Name = "m_btnModify";
            this.m_btnModify.Size = new System.Drawing.Size(165, 23);
            this.m_btnModify.TabIndex = 10000012;
            this.m_btnModify.Text = "保存查询条件集合修改";
            this.m_btnModify.UseVisualStyleBackColor = true;
            this.m_btnModify.Click += new System.EventHandler(this.m_btnModify_Click);
            // 
            // m_gpbConditon
            // 
            this.m_gpbConditon.Controls.Add(this.m_txtMoreConditionName);
            this.m_gpbConditon.Controls.Add(this.m_lblConditon);
            this.m_gpbConditon.Controls.Add(this.m_btnModify);
            this.m_gpbConditon.Controls.Add(this.m_btnAdd);
            this.m_gpbConditon.Location = new System.Drawing.Point(318, 12);
            this.m_gpbConditon.Name = "m_gpbConditon";
            this.m_gpbConditon.Size = new System.Drawing.Size(454, 68);
            this.m_gpbConditon.TabIndex = 10000014;
            this.m_gpbConditon.TabStop = false;
            this.m_gpbConditon.Text = "查询条件集合";
            // 
            // m_txtMoreConditionName
            // 
            this.m_txtMoreConditionName.BackColor = System.Drawing.Color.White;
            this.m_txtMoreConditionName.Font = new System.Drawing.Font("宋体", 9F);
            this.m_txtMoreConditionName.ForeColor = System.Drawing.Color.Black;
            this.m_txtMoreConditionName.Location = new System.Drawing.Point(85, 14);
            this.m_txtMoreConditionName.Name = "m_txtMoreConditionName";
            this.m_txtMoreConditionName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtMoreConditionName.Size = new System.Drawing.Size(349, 21);
            this.m_txtMoreConditionName.TabIndex = 10000013;
            this.m_txtMoreConditionName.Click += new System.EventHandler(this.m_txtMoreConditionName_Click);
            this.m_txtMoreConditionName.TextChanged += new System.EventHandler(this.m_txtMoreConditionName_TextChanged);
            this.m_txtMoreConditionName.Enter += new System.EventHandler(this.m_txtMoreConditionName_Enter);
            this.m_txtMoreConditionName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtMoreConditionName_KeyDown);
            this.m_txtMoreConditionName.Leave += new System.EventHandler(this.m_txtMoreConditionName_Leave);
            // 
            // m_lsvDeptList1
            // 
            this.m_lsvDeptList1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11});
            this.m_lsvDeptList1.ContextMenuStrip = this.删除查询集合;
            this.m_lsvDeptList1.FullRowSelect = true;
            this.m_lsvDeptList1.GridLines = true;
            this.m_lsvDeptList1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvDeptList1.Location = new System.Drawing.Point(403, 47);
            this.m_lsvDeptList1.MultiSelect = false;
            this.m_lsvDeptList1.Name = "m_lsvDeptList1";
            this.m_lsvDeptList1.Size = new System.Drawing.Size(349, 102);
            this.m_lsvDeptList1.TabIndex = 10000027;
            this.m_lsvDeptList1.UseCompatibleStateImageBehavior = false;
            this.m_lsvDeptList1.View = System.Windows.Forms.View.Details;
            this.m_lsvDeptList1.Visible = false;
            this.m_lsvDeptList1.DoubleClick += new System.EventHandler(this.m_lsvDeptList1_DoubleClick);
            this.m_lsvDeptList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvDeptList1_KeyDown);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 220;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Width = 100;
            // 
            // 删除查询集合
            // 
            this.删除查询集合.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除该查询集合ToolStripMenuItem});
            this.删除查询集合.Name = "删除查询集合";
            this.删除查询集合.Size = new System.Drawing.Size(155, 26);
            // 
            // 删除该查询集合ToolStripMenuItem
            // 
            this.删除该查询集合ToolStripMenuItem.Name = "删除该查询集合ToolStripMenuItem";
            this.删除该查询集合ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.删除该查询集合ToolStripMenuItem.Text = "删除该查询集合";
            this.删除该查询集合ToolStripMenuItem.Click += new System.EventHandler(this.删除该查询集合ToolStripMenuItem_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_lsvDeptList1);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.m_gpbConditon);
            this.panel4.Controls.Add(this.m_lsvDeptList);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(241, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(775, 224);
            this.panel4.TabIndex = 10000033;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_btnQueryData);
            this.groupBox3.Controls.Add(this.m_btnPrintReport);
            this.groupBox3.Controls.Add(this.m_lstConditionList);
            this.groupBox3.Location = new System.Drawing.Point(314, 86);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(453, 126);
            this.groupBox3.TabIndex = 10000034;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "条件列表";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(1, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.groupBox1.Size = new System.Drawing.Size(313, 207);
            this.groupBox1.TabIndex = 10000033;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择查询条件";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_dgvRpt);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(241, 224);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(775, 510);
            this.panel5.TabIndex = 10000034;
            // 
            // m_dgvRpt
            // 
            this.m_dgvRpt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvRpt.Location = new System.Drawing.Point(0, 0);
            this.m_dgvRpt.Name = "m_dgvRpt";
            this.m_dgvRpt.ReadOnly = true;
            this.m_dgvRpt.RowTemplate.Height = 23;
            this.m_dgvRpt.Size = new System.Drawing.Size(775, 510);
            this.m_dgvRpt.TabIndex = 1;
            // 
            // frmCpReportDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.m_palLeft);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "frmCpReportDesigner";
            this.Text = "临床路径生成简易报表设计器";
            this.Load += new System.EventHandler(this.frmCpReportDesigner_Load);
            this.m_palLeft.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.查询条件列表.ResumeLayout(false);
            this.m_gpbConditon.ResumeLayout(false);
            this.m_gpbConditon.PerformLayout();
            this.删除查询集合.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRpt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
