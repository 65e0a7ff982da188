using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    partial class ctlCheckSchemeMain
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCheckSchemeMain));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_cmdSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdMemberInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdWTJRYLB = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_txtListSchemeId = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_cmdMakeScheme = new System.Windows.Forms.Button();
            this.m_cmdPrintSelectAll = new System.Windows.Forms.Button();
            this.m_cmdPrintPreView = new System.Windows.Forms.Button();
            this.m_cmdFilter = new System.Windows.Forms.Button();
            this.m_cmdQueryMember = new System.Windows.Forms.Button();
            this.m_cmdDelMember = new System.Windows.Forms.Button();
            this.m_cmdAddMember = new System.Windows.Forms.Button();
            this.m_cmdSetCheckItem = new System.Windows.Forms.Button();
            this.m_cmdSeeTotal = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dgvCheckMember = new System.Windows.Forms.DataGridView();
            this.m_colPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_colInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiseaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colPostCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtListCheckAddress = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpEndDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpNotifyDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtListDutyDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.m_cboCheckType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboTVArea = new jalmeDor.CommunityModule.ctlComboBoxWithTreeView(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckMember)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 28);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdSave,
            this.toolStripSeparator4,
            this.m_cmdExit,
            this.toolStripSeparator2,
            this.tsBtnHistory,
            this.toolStripSeparator3,
            this.m_cmdAdd,
            this.toolStripSeparator7,
            this.tlsImport,
            this.toolStripSeparator1,
            this.m_cmdDel,
            this.toolStripSeparator6,
            this.m_cmdMemberInfo,
            this.toolStripSeparator5,
            this.m_cmdWTJRYLB});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(875, 28);
            this.toolStrip1.TabIndex = 205;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdSave.Size = new System.Drawing.Size(70, 25);
            this.m_cmdSave.Text = "保 存(F3)";
            this.m_cmdSave.ToolTipText = "保存体检计划";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(76, 25);
            this.m_cmdExit.Text = "关 闭(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // tsBtnHistory
            // 
            this.tsBtnHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnHistory.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnHistory.Image")));
            this.tsBtnHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHistory.Name = "tsBtnHistory";
            this.tsBtnHistory.Size = new System.Drawing.Size(122, 25);
            this.tsBtnHistory.Text = "查看历史计划(F1)";
            this.tsBtnHistory.ToolTipText = "通过计划编号查看历史计划";
            this.tsBtnHistory.Click += new System.EventHandler(this.tsBtnHistory_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdAdd.Size = new System.Drawing.Size(122, 25);
            this.m_cmdAdd.Text = "增加体检计划(F2)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 28);
            // 
            // tlsImport
            // 
            this.tlsImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsImport.Name = "tlsImport";
            this.tlsImport.Size = new System.Drawing.Size(122, 25);
            this.tlsImport.Text = "体检结果录入(F5)";
            this.tlsImport.Click += new System.EventHandler(this.tlsImport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdDel.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDel.Image")));
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(122, 25);
            this.m_cmdDel.Text = "删除体检计划(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
            // 
            // m_cmdMemberInfo
            // 
            this.m_cmdMemberInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdMemberInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdMemberInfo.Image")));
            this.m_cmdMemberInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdMemberInfo.Name = "m_cmdMemberInfo";
            this.m_cmdMemberInfo.Size = new System.Drawing.Size(102, 25);
            this.m_cmdMemberInfo.Text = "个人信息(F10)";
            this.m_cmdMemberInfo.ToolTipText = "在计划检查居民中选择居民查看该居民的个人信息";
            this.m_cmdMemberInfo.Click += new System.EventHandler(this.m_cmdMemberInfo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
            // 
            // m_cmdWTJRYLB
            // 
            this.m_cmdWTJRYLB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdWTJRYLB.Name = "m_cmdWTJRYLB";
            this.m_cmdWTJRYLB.Size = new System.Drawing.Size(172, 24);
            this.m_cmdWTJRYLB.Text = "未参加体检人员查询(F11)";
            this.m_cmdWTJRYLB.Click += new System.EventHandler(this.m_cmdWTJRYLB_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_txtListSchemeId);
            this.panel2.Controls.Add(this.m_cmdMakeScheme);
            this.panel2.Controls.Add(this.m_cmdPrintSelectAll);
            this.panel2.Controls.Add(this.m_cmdPrintPreView);
            this.panel2.Controls.Add(this.m_cmdFilter);
            this.panel2.Controls.Add(this.m_cmdQueryMember);
            this.panel2.Controls.Add(this.m_cmdDelMember);
            this.panel2.Controls.Add(this.m_cmdAddMember);
            this.panel2.Controls.Add(this.m_cmdSetCheckItem);
            this.panel2.Controls.Add(this.m_cmdSeeTotal);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.m_txtListCheckAddress);
            this.panel2.Controls.Add(this.m_dtpEndDat);
            this.panel2.Controls.Add(this.m_dtpNotifyDat);
            this.panel2.Controls.Add(this.m_dtpStartDat);
            this.panel2.Controls.Add(this.m_txtListDutyDoc);
            this.panel2.Controls.Add(this.m_txtRemark);
            this.panel2.Controls.Add(this.m_cboCheckType);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.m_cboTVArea);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Location = new System.Drawing.Point(0, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(875, 527);
            this.panel2.TabIndex = 1;
            // 
            // m_txtListSchemeId
            // 
            this.m_txtListSchemeId.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.dtLocal;
            this.m_txtListSchemeId.Location = new System.Drawing.Point(88, 11);
            this.m_txtListSchemeId.m_blnFocuseShow = true;
            this.m_txtListSchemeId.m_blnIsReGetData = true;
            this.m_txtListSchemeId.m_blnPagination = false;
            this.m_txtListSchemeId.m_BlnSendTabSelectOK = true;
            this.m_txtListSchemeId.m_dtbDataSourse = null;
            this.m_txtListSchemeId.m_intDelayTime = 100;
            this.m_txtListSchemeId.m_intPageRows = 10;
            this.m_txtListSchemeId.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.TopLeft;
            this.m_txtListSchemeId.m_listViewSize = new System.Drawing.Point(360, 250);
            this.m_txtListSchemeId.m_strFieldsArr = new string[] {
        "checkschemeid_chr",
        "communityname_vchr",
        "checktypename_vchr"};
            this.m_txtListSchemeId.m_strSaveField = "checkschemeid_chr";
            this.m_txtListSchemeId.m_strShowField = "checkschemeid_chr";
            this.m_txtListSchemeId.m_strSQL = null;
            this.m_txtListSchemeId.Name = "m_txtListSchemeId";
            this.m_txtListSchemeId.Size = new System.Drawing.Size(130, 26);
            this.m_txtListSchemeId.TabIndex = 1;
            this.m_txtListSchemeId.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListSchemeId_ItemSelectedOK);
            this.m_txtListSchemeId.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListSchemeId_GetListDataSource);
            this.m_txtListSchemeId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtListSchemeId_KeyDown);
            this.m_txtListSchemeId.Leave += new System.EventHandler(this.m_txtListSchemeId_Leave);
            // 
            // m_cmdMakeScheme
            // 
            this.m_cmdMakeScheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdMakeScheme.Enabled = false;
            this.m_cmdMakeScheme.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdMakeScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdMakeScheme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdMakeScheme.Location = new System.Drawing.Point(12, 477);
            this.m_cmdMakeScheme.Name = "m_cmdMakeScheme";
            this.m_cmdMakeScheme.Size = new System.Drawing.Size(89, 32);
            this.m_cmdMakeScheme.TabIndex = 11;
            this.m_cmdMakeScheme.Text = "生成计划";
            this.m_cmdMakeScheme.UseVisualStyleBackColor = true;
            this.m_cmdMakeScheme.Click += new System.EventHandler(this.m_cmdMakeScheme_Click);
            this.m_cmdMakeScheme.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdMakeScheme.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdMakeScheme.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdPrintSelectAll
            // 
            this.m_cmdPrintSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdPrintSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdPrintSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrintSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdPrintSelectAll.Location = new System.Drawing.Point(115, 477);
            this.m_cmdPrintSelectAll.Name = "m_cmdPrintSelectAll";
            this.m_cmdPrintSelectAll.Size = new System.Drawing.Size(76, 32);
            this.m_cmdPrintSelectAll.TabIndex = 12;
            this.m_cmdPrintSelectAll.Text = "打印全选";
            this.m_cmdPrintSelectAll.UseVisualStyleBackColor = true;
            this.m_cmdPrintSelectAll.Click += new System.EventHandler(this.m_cmdPrintSelectAll_Click);
            this.m_cmdPrintSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdPrintSelectAll.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdPrintSelectAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdPrintPreView
            // 
            this.m_cmdPrintPreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdPrintPreView.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdPrintPreView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrintPreView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdPrintPreView.Location = new System.Drawing.Point(205, 477);
            this.m_cmdPrintPreView.Name = "m_cmdPrintPreView";
            this.m_cmdPrintPreView.Size = new System.Drawing.Size(85, 32);
            this.m_cmdPrintPreView.TabIndex = 13;
            this.m_cmdPrintPreView.Text = "打印预览";
            this.m_cmdPrintPreView.UseVisualStyleBackColor = true;
            this.m_cmdPrintPreView.Click += new System.EventHandler(this.m_cmdPrintPreView_Click);
            this.m_cmdPrintPreView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdPrintPreView.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdPrintPreView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdFilter
            // 
            this.m_cmdFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdFilter.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdFilter.Location = new System.Drawing.Point(786, 477);
            this.m_cmdFilter.Name = "m_cmdFilter";
            this.m_cmdFilter.Size = new System.Drawing.Size(73, 32);
            this.m_cmdFilter.TabIndex = 19;
            this.m_cmdFilter.Text = "过滤";
            this.m_cmdFilter.UseVisualStyleBackColor = true;
            this.m_cmdFilter.Click += new System.EventHandler(this.m_cmdFilter_Click);
            this.m_cmdFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdFilter.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdFilter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdQueryMember
            // 
            this.m_cmdQueryMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdQueryMember.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdQueryMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQueryMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdQueryMember.Location = new System.Drawing.Point(693, 477);
            this.m_cmdQueryMember.Name = "m_cmdQueryMember";
            this.m_cmdQueryMember.Size = new System.Drawing.Size(73, 32);
            this.m_cmdQueryMember.TabIndex = 18;
            this.m_cmdQueryMember.Text = "查询";
            this.m_cmdQueryMember.UseVisualStyleBackColor = true;
            this.m_cmdQueryMember.Click += new System.EventHandler(this.m_cmdQueryMember_Click);
            this.m_cmdQueryMember.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQueryMember.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQueryMember.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDelMember
            // 
            this.m_cmdDelMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDelMember.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDelMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDelMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDelMember.Location = new System.Drawing.Point(599, 477);
            this.m_cmdDelMember.Name = "m_cmdDelMember";
            this.m_cmdDelMember.Size = new System.Drawing.Size(73, 32);
            this.m_cmdDelMember.TabIndex = 17;
            this.m_cmdDelMember.Text = "删除";
            this.m_cmdDelMember.UseVisualStyleBackColor = true;
            this.m_cmdDelMember.Click += new System.EventHandler(this.m_cmdDelMember_Click);
            this.m_cmdDelMember.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDelMember.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDelMember.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdAddMember
            // 
            this.m_cmdAddMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdAddMember.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAddMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAddMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAddMember.Location = new System.Drawing.Point(502, 477);
            this.m_cmdAddMember.Name = "m_cmdAddMember";
            this.m_cmdAddMember.Size = new System.Drawing.Size(73, 32);
            this.m_cmdAddMember.TabIndex = 16;
            this.m_cmdAddMember.Text = "增加";
            this.m_cmdAddMember.UseVisualStyleBackColor = true;
            this.m_cmdAddMember.Click += new System.EventHandler(this.m_cmdAddMember_Click);
            this.m_cmdAddMember.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAddMember.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAddMember.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSetCheckItem
            // 
            this.m_cmdSetCheckItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSetCheckItem.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSetCheckItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSetCheckItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSetCheckItem.Location = new System.Drawing.Point(405, 477);
            this.m_cmdSetCheckItem.Name = "m_cmdSetCheckItem";
            this.m_cmdSetCheckItem.Size = new System.Drawing.Size(73, 32);
            this.m_cmdSetCheckItem.TabIndex = 15;
            this.m_cmdSetCheckItem.Text = "体检项目";
            this.m_cmdSetCheckItem.UseVisualStyleBackColor = true;
            this.m_cmdSetCheckItem.Click += new System.EventHandler(this.m_cmdSetCheckItem_Click);
            this.m_cmdSetCheckItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSetCheckItem.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSetCheckItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSeeTotal
            // 
            this.m_cmdSeeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSeeTotal.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSeeTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSeeTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSeeTotal.Location = new System.Drawing.Point(311, 477);
            this.m_cmdSeeTotal.Name = "m_cmdSeeTotal";
            this.m_cmdSeeTotal.Size = new System.Drawing.Size(73, 32);
            this.m_cmdSeeTotal.TabIndex = 14;
            this.m_cmdSeeTotal.Text = "一览表";
            this.m_cmdSeeTotal.UseVisualStyleBackColor = true;
            this.m_cmdSeeTotal.Click += new System.EventHandler(this.m_cmdSeeTotal_Click);
            this.m_cmdSeeTotal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSeeTotal.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSeeTotal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.CausesValidation = false;
            this.groupBox1.Controls.Add(this.m_dgvCheckMember);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(10, 125);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(854, 340);
            this.groupBox1.TabIndex = 120;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "计划检查居民";
            // 
            // m_dgvCheckMember
            // 
            this.m_dgvCheckMember.AllowUserToAddRows = false;
            this.m_dgvCheckMember.AllowUserToDeleteRows = false;
            this.m_dgvCheckMember.AllowUserToResizeRows = false;
            this.m_dgvCheckMember.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckMember.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckMember.ColumnHeadersHeight = 25;
            this.m_dgvCheckMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colPrint,
            this.m_colInhabitantId,
            this.m_colName,
            this.m_colSex,
            this.m_colBirthDay,
            this.m_colDiseaseName,
            this.m_colLinkNumber,
            this.m_colPostCode,
            this.m_colLinkAddress,
            this.m_colStatus});
            this.m_dgvCheckMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCheckMember.EnableHeadersVisualStyles = false;
            this.m_dgvCheckMember.Location = new System.Drawing.Point(3, 22);
            this.m_dgvCheckMember.MultiSelect = false;
            this.m_dgvCheckMember.Name = "m_dgvCheckMember";
            this.m_dgvCheckMember.RowHeadersWidth = 36;
            this.m_dgvCheckMember.RowTemplate.Height = 23;
            this.m_dgvCheckMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckMember.Size = new System.Drawing.Size(848, 315);
            this.m_dgvCheckMember.TabIndex = 10;
            this.m_dgvCheckMember.TabStop = false;
            // 
            // m_colPrint
            // 
            this.m_colPrint.DataPropertyName = "hascheck";
            this.m_colPrint.FalseValue = "False";
            this.m_colPrint.HeaderText = "打印";
            this.m_colPrint.Name = "m_colPrint";
            this.m_colPrint.TrueValue = "True";
            this.m_colPrint.Width = 50;
            // 
            // m_colInhabitantId
            // 
            this.m_colInhabitantId.DataPropertyName = "inhabitantcode_chr";
            this.m_colInhabitantId.HeaderText = "居民编号";
            this.m_colInhabitantId.Name = "m_colInhabitantId";
            this.m_colInhabitantId.ReadOnly = true;
            this.m_colInhabitantId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colInhabitantId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colInhabitantId.Width = 140;
            // 
            // m_colName
            // 
            this.m_colName.DataPropertyName = "lastname_vchr";
            this.m_colName.HeaderText = "姓名";
            this.m_colName.Name = "m_colName";
            this.m_colName.ReadOnly = true;
            this.m_colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colName.Width = 90;
            // 
            // m_colSex
            // 
            this.m_colSex.DataPropertyName = "sex_chr";
            this.m_colSex.HeaderText = "性别";
            this.m_colSex.Name = "m_colSex";
            this.m_colSex.ReadOnly = true;
            this.m_colSex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_colSex.Width = 50;
            // 
            // m_colBirthDay
            // 
            this.m_colBirthDay.DataPropertyName = "birth_dat";
            this.m_colBirthDay.HeaderText = "出生日期";
            this.m_colBirthDay.Name = "m_colBirthDay";
            this.m_colBirthDay.ReadOnly = true;
            this.m_colBirthDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colBirthDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_colDiseaseName
            // 
            this.m_colDiseaseName.DataPropertyName = "diseasename_vchr";
            this.m_colDiseaseName.HeaderText = "疾病名称";
            this.m_colDiseaseName.Name = "m_colDiseaseName";
            this.m_colDiseaseName.ReadOnly = true;
            this.m_colDiseaseName.Width = 120;
            // 
            // m_colLinkNumber
            // 
            this.m_colLinkNumber.DataPropertyName = "homephone_vchr";
            this.m_colLinkNumber.HeaderText = "本人电话";
            this.m_colLinkNumber.Name = "m_colLinkNumber";
            this.m_colLinkNumber.ReadOnly = true;
            // 
            // m_colPostCode
            // 
            this.m_colPostCode.DataPropertyName = "homepc_chr";
            this.m_colPostCode.HeaderText = "邮政编码";
            this.m_colPostCode.Name = "m_colPostCode";
            this.m_colPostCode.ReadOnly = true;
            this.m_colPostCode.Width = 70;
            // 
            // m_colLinkAddress
            // 
            this.m_colLinkAddress.DataPropertyName = "homeaddress_vchr";
            this.m_colLinkAddress.HeaderText = "家庭地址";
            this.m_colLinkAddress.Name = "m_colLinkAddress";
            this.m_colLinkAddress.ReadOnly = true;
            this.m_colLinkAddress.Width = 250;
            // 
            // m_colStatus
            // 
            this.m_colStatus.DataPropertyName = "status";
            this.m_colStatus.HeaderText = "status";
            this.m_colStatus.Name = "m_colStatus";
            this.m_colStatus.ReadOnly = true;
            this.m_colStatus.Visible = false;
            // 
            // m_txtListCheckAddress
            // 
            this.m_txtListCheckAddress.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.dtLocal;
            this.m_txtListCheckAddress.Location = new System.Drawing.Point(511, 50);
            this.m_txtListCheckAddress.m_blnFocuseShow = true;
            this.m_txtListCheckAddress.m_blnIsReGetData = false;
            this.m_txtListCheckAddress.m_blnPagination = false;
            this.m_txtListCheckAddress.m_BlnSendTabSelectOK = true;
            this.m_txtListCheckAddress.m_dtbDataSourse = null;
            this.m_txtListCheckAddress.m_intDelayTime = 100;
            this.m_txtListCheckAddress.m_intPageRows = 10;
            this.m_txtListCheckAddress.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.TopLeft;
            this.m_txtListCheckAddress.m_listViewSize = new System.Drawing.Point(350, 100);
            this.m_txtListCheckAddress.m_strFieldsArr = new string[] {
        "organnmae_vchr"};
            this.m_txtListCheckAddress.m_strSaveField = "organnmae_vchr";
            this.m_txtListCheckAddress.m_strShowField = "organnmae_vchr";
            this.m_txtListCheckAddress.m_strSQL = null;
            this.m_txtListCheckAddress.Name = "m_txtListCheckAddress";
            this.m_txtListCheckAddress.Size = new System.Drawing.Size(350, 26);
            this.m_txtListCheckAddress.TabIndex = 7;
            this.m_txtListCheckAddress.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCheckAddress_GetListDataSource);
            // 
            // m_dtpEndDat
            // 
            this.m_dtpEndDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpEndDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDat.Location = new System.Drawing.Point(250, 50);
            this.m_dtpEndDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy__mm_月_dd_日;
            this.m_dtpEndDat.Mask = "0000年90月90日";
            this.m_dtpEndDat.Name = "m_dtpEndDat";
            this.m_dtpEndDat.Size = new System.Drawing.Size(130, 26);
            this.m_dtpEndDat.TabIndex = 6;
            this.m_dtpEndDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpEndDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_dtpNotifyDat
            // 
            this.m_dtpNotifyDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpNotifyDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpNotifyDat.Location = new System.Drawing.Point(730, 11);
            this.m_dtpNotifyDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy__mm_月_dd_日;
            this.m_dtpNotifyDat.Mask = "0000年90月90日";
            this.m_dtpNotifyDat.Name = "m_dtpNotifyDat";
            this.m_dtpNotifyDat.Size = new System.Drawing.Size(130, 26);
            this.m_dtpNotifyDat.TabIndex = 4;
            this.m_dtpNotifyDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpNotifyDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_dtpStartDat
            // 
            this.m_dtpStartDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpStartDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartDat.Location = new System.Drawing.Point(88, 50);
            this.m_dtpStartDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy__mm_月_dd_日;
            this.m_dtpStartDat.Mask = "0000年90月90日";
            this.m_dtpStartDat.Name = "m_dtpStartDat";
            this.m_dtpStartDat.Size = new System.Drawing.Size(130, 26);
            this.m_dtpStartDat.TabIndex = 5;
            this.m_dtpStartDat.ValidatingType = typeof(System.DateTime);
            this.m_dtpStartDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_txtListDutyDoc
            // 
            this.m_txtListDutyDoc.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.dtLocal;
            this.m_txtListDutyDoc.Location = new System.Drawing.Point(730, 89);
            this.m_txtListDutyDoc.m_blnFocuseShow = true;
            this.m_txtListDutyDoc.m_blnIsReGetData = false;
            this.m_txtListDutyDoc.m_blnPagination = false;
            this.m_txtListDutyDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListDutyDoc.m_dtbDataSourse = null;
            this.m_txtListDutyDoc.m_intDelayTime = 100;
            this.m_txtListDutyDoc.m_intPageRows = 10;
            this.m_txtListDutyDoc.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.TopRight;
            this.m_txtListDutyDoc.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListDutyDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListDutyDoc.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoc.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoc.m_strSQL = null;
            this.m_txtListDutyDoc.Name = "m_txtListDutyDoc";
            this.m_txtListDutyDoc.Size = new System.Drawing.Size(130, 26);
            this.m_txtListDutyDoc.TabIndex = 9;
            this.m_txtListDutyDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoc_GetListDataSource);
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "体检计划>>备注";
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRemark.Location = new System.Drawing.Point(88, 89);
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(553, 26);
            this.m_txtRemark.TabIndex = 8;
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // m_cboCheckType
            // 
            this.m_cboCheckType.DisplayMember = "checktypename_vchr";
            this.m_cboCheckType.FormattingEnabled = true;
            this.m_cboCheckType.Location = new System.Drawing.Point(511, 11);
            this.m_cboCheckType.Name = "m_cboCheckType";
            this.m_cboCheckType.Size = new System.Drawing.Size(130, 28);
            this.m_cboCheckType.TabIndex = 3;
            this.m_cboCheckType.ValueMember = "checktype_chr";
            this.m_cboCheckType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnter_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(658, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "*负 责 人:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(433, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "*体检地点:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "计划编号:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(223, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = "到";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(433, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "*体检类别:";
            // 
            // m_cboTVArea
            // 
            this.m_cboTVArea.DropDownWidth = 300;
            this.m_cboTVArea.FormattingEnabled = true;
            this.m_cboTVArea.Location = new System.Drawing.Point(293, 11);
            this.m_cboTVArea.m_blnCanEdited = false;
            this.m_cboTVArea.m_lstTreeNode = ((System.Collections.Generic.List<object>)(resources.GetObject("m_cboTVArea.m_lstTreeNode")));
            this.m_cboTVArea.m_strNameMemberName = null;
            this.m_cboTVArea.m_strParentMemberName = null;
            this.m_cboTVArea.m_strTextMemberName = null;
            this.m_cboTVArea.MaxDropDownItems = 15;
            this.m_cboTVArea.Name = "m_cboTVArea";
            this.m_cboTVArea.Size = new System.Drawing.Size(130, 28);
            this.m_cboTVArea.TabIndex = 2;
            this.m_cboTVArea.Value = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(652, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "*通知时间:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "备　　注:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "*计划时间:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "*地　区:";
            // 
            // ctlCheckSchemeMain
            // 
            this.AccessibleDescription = "体检计划";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ctlCheckSchemeMain";
            this.Size = new System.Drawing.Size(875, 555);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckMember)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ToolStrip toolStrip1;
        private ToolStripButton m_cmdAdd;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton m_cmdSave;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_cmdDel;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton m_cmdExit;
        private Panel panel2;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private txtListView m_txtListDutyDoc;
        private Label label5;
        private Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDat;
        private Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartDat;
        private Label label6;
        private Label label7;
        private txtListView m_txtListCheckAddress;
        private Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpNotifyDat;
        private TextBox m_txtRemark;
        private Label label8;
        private Label label9;
        internal ctlComboBoxWithTreeView m_cboTVArea;
        internal System.Windows.Forms.ComboBox m_cboCheckType;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView m_dgvCheckMember;
        private System.Windows.Forms.Button m_cmdAddMember;
        private System.Windows.Forms.ToolStripButton m_cmdMemberInfo;
        private ToolStripSeparator toolStripSeparator2;
        internal Button m_cmdFilter;
        internal Button m_cmdQueryMember;
        internal Button m_cmdMakeScheme;
        private ToolStripButton tsBtnHistory;
        private ToolStripSeparator toolStripSeparator3;
        internal Button m_cmdPrintPreView;
        internal Button m_cmdSeeTotal;
        internal Button m_cmdPrintSelectAll;
        internal Button m_cmdSetCheckItem;
        internal Button m_cmdDelMember;
        internal ToolStripButton tlsImport;
        private ToolStripSeparator toolStripSeparator1;
        internal txtListView m_txtListSchemeId;
        private ToolStripButton m_cmdWTJRYLB;
        private ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_colPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colInhabitantId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDiseaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colPostCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colStatus;
    }
}
