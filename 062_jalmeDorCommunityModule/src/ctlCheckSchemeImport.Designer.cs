using System;
using System.Collections.Generic;

namespace jalmeDor.CommunityModule
{
    public partial class ctlCheckSchemeImport
    {
        #region 组件设计器生成的代码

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dgvMember = new System.Windows.Forms.DataGridView();
            this.m_colInhabitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colInhabitantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBirthDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDiseaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckedResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colOpinion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckDocId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckDocName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colLinkAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSchemeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmsiLCTJJG = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cboFilter = new System.Windows.Forms.ComboBox();
            this.m_txtFilter = new System.Windows.Forms.TextBox();
            this.m_cboSee = new System.Windows.Forms.ComboBox();
            this.m_cmdReturn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_txtCheckAddress = new System.Windows.Forms.TextBox();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.m_txtCheckType = new System.Windows.Forms.TextBox();
            this.m_txtNotifyDat = new System.Windows.Forms.TextBox();
            this.m_txtEndDat = new System.Windows.Forms.TextBox();
            this.m_txtSchemeArea = new System.Windows.Forms.TextBox();
            this.m_txtStartDat = new System.Windows.Forms.TextBox();
            this.m_txtCheckSchemeId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_txtListDutyDoc = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpCheckDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dgvCheckResult = new System.Windows.Forms.DataGridView();
            this.m_colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colCheckResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colNotify = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colReamrk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtTreamment = new System.Windows.Forms.TextBox();
            this.m_txtCheckOther = new System.Windows.Forms.TextBox();
            this.m_txtCureOption = new System.Windows.Forms.TextBox();
            this.m_txtDiagnose = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantId = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_dgvMember);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(5, 111);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(442, 680);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "体检计划居民";
            // 
            // m_dgvMember
            // 
            this.m_dgvMember.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_dgvMember.AllowUserToAddRows = false;
            this.m_dgvMember.AllowUserToDeleteRows = false;
            this.m_dgvMember.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvMember.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colInhabitantId,
            this.m_colCheckType,
            this.m_colInhabitantName,
            this.m_colSex,
            this.m_colBirthDay,
            this.m_colDiseaseName,
            this.m_colCheckDat,
            this.m_colCheckedResult,
            this.m_colOpinion,
            this.m_colCheckDocId,
            this.m_colCheckDocName,
            this.m_colLinkAddress,
            this.m_colSeqid,
            this.m_colSchemeId});
            this.m_dgvMember.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dgvMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvMember.EnableHeadersVisualStyles = false;
            this.m_dgvMember.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvMember.Location = new System.Drawing.Point(3, 23);
            this.m_dgvMember.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvMember.MultiSelect = false;
            this.m_dgvMember.Name = "m_dgvMember";
            this.m_dgvMember.ReadOnly = true;
            this.m_dgvMember.RowHeadersVisible = false;
            this.m_dgvMember.RowTemplate.Height = 23;
            this.m_dgvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMember.Size = new System.Drawing.Size(436, 583);
            this.m_dgvMember.TabIndex = 0;
            this.m_dgvMember.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMember_CellContentClick);
            this.m_dgvMember.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMember_CellContentDoubleClick);
            this.m_dgvMember.SelectionChanged += new System.EventHandler(this.m_dgvMember_SelectionChanged);
            // 
            // m_colInhabitantId
            // 
            this.m_colInhabitantId.DataPropertyName = "inhabitantid_vchr";
            this.m_colInhabitantId.HeaderText = "居民编号";
            this.m_colInhabitantId.Name = "m_colInhabitantId";
            this.m_colInhabitantId.ReadOnly = true;
            this.m_colInhabitantId.Width = 140;
            // 
            // m_colCheckType
            // 
            this.m_colCheckType.DataPropertyName = "checkedtype_chr";
            this.m_colCheckType.HeaderText = "CheckType";
            this.m_colCheckType.Name = "m_colCheckType";
            this.m_colCheckType.ReadOnly = true;
            this.m_colCheckType.Visible = false;
            // 
            // m_colInhabitantName
            // 
            this.m_colInhabitantName.DataPropertyName = "inhabitantname_vchr";
            this.m_colInhabitantName.HeaderText = "姓名";
            this.m_colInhabitantName.Name = "m_colInhabitantName";
            this.m_colInhabitantName.ReadOnly = true;
            this.m_colInhabitantName.Width = 90;
            // 
            // m_colSex
            // 
            this.m_colSex.DataPropertyName = "sex_chr";
            this.m_colSex.HeaderText = "性别";
            this.m_colSex.Name = "m_colSex";
            this.m_colSex.ReadOnly = true;
            this.m_colSex.Width = 50;
            // 
            // m_colBirthDay
            // 
            this.m_colBirthDay.DataPropertyName = "birth_dat";
            this.m_colBirthDay.HeaderText = "出生日期";
            this.m_colBirthDay.Name = "m_colBirthDay";
            this.m_colBirthDay.ReadOnly = true;
            // 
            // m_colDiseaseName
            // 
            this.m_colDiseaseName.DataPropertyName = "diseasename_vchr";
            this.m_colDiseaseName.HeaderText = "疾病名称";
            this.m_colDiseaseName.Name = "m_colDiseaseName";
            this.m_colDiseaseName.ReadOnly = true;
            this.m_colDiseaseName.Width = 110;
            // 
            // m_colCheckDat
            // 
            this.m_colCheckDat.DataPropertyName = "checkdate_dat";
            this.m_colCheckDat.HeaderText = "检查日期";
            this.m_colCheckDat.Name = "m_colCheckDat";
            this.m_colCheckDat.ReadOnly = true;
            // 
            // m_colCheckedResult
            // 
            this.m_colCheckedResult.DataPropertyName = "checkresult_vchr";
            this.m_colCheckedResult.HeaderText = "检查结果";
            this.m_colCheckedResult.Name = "m_colCheckedResult";
            this.m_colCheckedResult.ReadOnly = true;
            this.m_colCheckedResult.Visible = false;
            // 
            // m_colOpinion
            // 
            this.m_colOpinion.DataPropertyName = "opinion_vchr";
            this.m_colOpinion.HeaderText = "Opinion";
            this.m_colOpinion.Name = "m_colOpinion";
            this.m_colOpinion.ReadOnly = true;
            this.m_colOpinion.Visible = false;
            // 
            // m_colCheckDocId
            // 
            this.m_colCheckDocId.DataPropertyName = "checkdoctorid";
            this.m_colCheckDocId.HeaderText = "DocId";
            this.m_colCheckDocId.Name = "m_colCheckDocId";
            this.m_colCheckDocId.ReadOnly = true;
            this.m_colCheckDocId.Visible = false;
            // 
            // m_colCheckDocName
            // 
            this.m_colCheckDocName.DataPropertyName = "lastname_vchr";
            this.m_colCheckDocName.HeaderText = "DocName";
            this.m_colCheckDocName.Name = "m_colCheckDocName";
            this.m_colCheckDocName.ReadOnly = true;
            this.m_colCheckDocName.Visible = false;
            // 
            // m_colLinkAddress
            // 
            this.m_colLinkAddress.DataPropertyName = "homeaddress_vchr";
            this.m_colLinkAddress.HeaderText = "家庭地址";
            this.m_colLinkAddress.Name = "m_colLinkAddress";
            this.m_colLinkAddress.ReadOnly = true;
            this.m_colLinkAddress.Width = 120;
            // 
            // m_colSeqid
            // 
            this.m_colSeqid.DataPropertyName = "seqid_int";
            this.m_colSeqid.HeaderText = "SeqId";
            this.m_colSeqid.Name = "m_colSeqid";
            this.m_colSeqid.ReadOnly = true;
            this.m_colSeqid.Visible = false;
            // 
            // m_colSchemeId
            // 
            this.m_colSchemeId.DataPropertyName = "checkschemeid_chr";
            this.m_colSchemeId.HeaderText = "SchemeId";
            this.m_colSchemeId.Name = "m_colSchemeId";
            this.m_colSchemeId.ReadOnly = true;
            this.m_colSchemeId.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmsiLCTJJG});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
            // 
            // m_cmsiLCTJJG
            // 
            this.m_cmsiLCTJJG.Name = "m_cmsiLCTJJG";
            this.m_cmsiLCTJJG.Size = new System.Drawing.Size(148, 22);
            this.m_cmsiLCTJJG.Text = "历次体检结果";
            this.m_cmsiLCTJJG.Click += new System.EventHandler(this.m_cmsiLCTJJG_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cboFilter);
            this.panel1.Controls.Add(this.m_txtFilter);
            this.panel1.Controls.Add(this.m_cboSee);
            this.panel1.Controls.Add(this.m_cmdReturn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 606);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 70);
            this.panel1.TabIndex = 1;
            // 
            // m_cboFilter
            // 
            this.m_cboFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cboFilter.FormattingEnabled = true;
            this.m_cboFilter.Items.AddRange(new object[] {
            "居民编号",
            "姓名",
            "疾病名称"});
            this.m_cboFilter.Location = new System.Drawing.Point(3, 16);
            this.m_cboFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboFilter.Name = "m_cboFilter";
            this.m_cboFilter.Size = new System.Drawing.Size(115, 28);
            this.m_cboFilter.TabIndex = 0;
            this.m_cboFilter.SelectedIndexChanged += new System.EventHandler(this.m_cboFilter_SelectedIndexChanged);
            // 
            // m_txtFilter
            // 
            this.m_txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtFilter.Location = new System.Drawing.Point(122, 18);
            this.m_txtFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFilter.Name = "m_txtFilter";
            this.m_txtFilter.Size = new System.Drawing.Size(114, 26);
            this.m_txtFilter.TabIndex = 1;
            this.m_txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFilter_KeyDown);
            // 
            // m_cboSee
            // 
            this.m_cboSee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cboSee.FormattingEnabled = true;
            this.m_cboSee.Items.AddRange(new object[] {
            "全部",
            "已体检",
            "未体检"});
            this.m_cboSee.Location = new System.Drawing.Point(329, 17);
            this.m_cboSee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSee.Name = "m_cboSee";
            this.m_cboSee.Size = new System.Drawing.Size(100, 28);
            this.m_cboSee.TabIndex = 3;
            this.m_cboSee.SelectedIndexChanged += new System.EventHandler(this.m_cboSee_SelectedIndexChanged);
            // 
            // m_cmdReturn
            // 
            this.m_cmdReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdReturn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdReturn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdReturn.Location = new System.Drawing.Point(246, 14);
            this.m_cmdReturn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdReturn.Name = "m_cmdReturn";
            this.m_cmdReturn.Size = new System.Drawing.Size(74, 34);
            this.m_cmdReturn.TabIndex = 2;
            this.m_cmdReturn.Text = "还原";
            this.m_cmdReturn.UseVisualStyleBackColor = true;
            this.m_cmdReturn.Click += new System.EventHandler(this.m_cmdReturn_Click);
            this.m_cmdReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdReturn.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdReturn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_txtCheckAddress);
            this.groupBox2.Controls.Add(this.m_txtRemark);
            this.groupBox2.Controls.Add(this.m_txtCheckType);
            this.groupBox2.Controls.Add(this.m_txtNotifyDat);
            this.groupBox2.Controls.Add(this.m_txtEndDat);
            this.groupBox2.Controls.Add(this.m_txtSchemeArea);
            this.groupBox2.Controls.Add(this.m_txtStartDat);
            this.groupBox2.Controls.Add(this.m_txtCheckSchemeId);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(1000, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // m_txtCheckAddress
            // 
            this.m_txtCheckAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckAddress.Location = new System.Drawing.Point(778, 22);
            this.m_txtCheckAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckAddress.Name = "m_txtCheckAddress";
            this.m_txtCheckAddress.ReadOnly = true;
            this.m_txtCheckAddress.Size = new System.Drawing.Size(214, 26);
            this.m_txtCheckAddress.TabIndex = 3;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRemark.Location = new System.Drawing.Point(778, 60);
            this.m_txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.ReadOnly = true;
            this.m_txtRemark.Size = new System.Drawing.Size(214, 26);
            this.m_txtRemark.TabIndex = 7;
            // 
            // m_txtCheckType
            // 
            this.m_txtCheckType.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckType.Location = new System.Drawing.Point(547, 22);
            this.m_txtCheckType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckType.Name = "m_txtCheckType";
            this.m_txtCheckType.ReadOnly = true;
            this.m_txtCheckType.Size = new System.Drawing.Size(139, 26);
            this.m_txtCheckType.TabIndex = 2;
            // 
            // m_txtNotifyDat
            // 
            this.m_txtNotifyDat.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtNotifyDat.Location = new System.Drawing.Point(547, 60);
            this.m_txtNotifyDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtNotifyDat.Name = "m_txtNotifyDat";
            this.m_txtNotifyDat.ReadOnly = true;
            this.m_txtNotifyDat.Size = new System.Drawing.Size(139, 26);
            this.m_txtNotifyDat.TabIndex = 6;
            // 
            // m_txtEndDat
            // 
            this.m_txtEndDat.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtEndDat.Location = new System.Drawing.Point(306, 60);
            this.m_txtEndDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEndDat.Name = "m_txtEndDat";
            this.m_txtEndDat.ReadOnly = true;
            this.m_txtEndDat.Size = new System.Drawing.Size(156, 26);
            this.m_txtEndDat.TabIndex = 5;
            // 
            // m_txtSchemeArea
            // 
            this.m_txtSchemeArea.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtSchemeArea.Location = new System.Drawing.Point(306, 22);
            this.m_txtSchemeArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSchemeArea.Name = "m_txtSchemeArea";
            this.m_txtSchemeArea.ReadOnly = true;
            this.m_txtSchemeArea.Size = new System.Drawing.Size(156, 26);
            this.m_txtSchemeArea.TabIndex = 1;
            // 
            // m_txtStartDat
            // 
            this.m_txtStartDat.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtStartDat.Location = new System.Drawing.Point(86, 60);
            this.m_txtStartDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtStartDat.Name = "m_txtStartDat";
            this.m_txtStartDat.ReadOnly = true;
            this.m_txtStartDat.Size = new System.Drawing.Size(131, 26);
            this.m_txtStartDat.TabIndex = 4;
            // 
            // m_txtCheckSchemeId
            // 
            this.m_txtCheckSchemeId.BackColor = System.Drawing.Color.White;
            this.m_txtCheckSchemeId.Location = new System.Drawing.Point(86, 22);
            this.m_txtCheckSchemeId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckSchemeId.Name = "m_txtCheckSchemeId";
            this.m_txtCheckSchemeId.Size = new System.Drawing.Size(131, 26);
            this.m_txtCheckSchemeId.TabIndex = 0;
            this.m_txtCheckSchemeId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCheckSchemeId_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(706, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "体检地址:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(710, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = "备      注:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(475, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 20);
            this.label14.TabIndex = 0;
            this.label14.Text = "体检类型:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(475, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "通知时间:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(234, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "结束时间:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "地      区:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "计划时间:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "计划编号:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.m_cmdExit);
            this.groupBox3.Controls.Add(this.m_cmdSave);
            this.groupBox3.Controls.Add(this.m_txtListDutyDoc);
            this.groupBox3.Controls.Add(this.m_dtpCheckDat);
            this.groupBox3.Controls.Add(this.m_dgvCheckResult);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.m_txtName);
            this.groupBox3.Controls.Add(this.m_txtTreamment);
            this.groupBox3.Controls.Add(this.m_txtCheckOther);
            this.groupBox3.Controls.Add(this.m_txtCureOption);
            this.groupBox3.Controls.Add(this.m_txtDiagnose);
            this.groupBox3.Controls.Add(this.m_txtInhabitantId);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox3.Location = new System.Drawing.Point(454, 111);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(546, 680);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "体检结果";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 353);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 20);
            this.label15.TabIndex = 300;
            this.label15.Text = "其他检查:";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(286, 629);
            this.m_cmdExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(110, 34);
            this.m_cmdExit.TabIndex = 10;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(123, 629);
            this.m_cmdSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 34);
            this.m_cmdSave.TabIndex = 9;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtListDutyDoc
            // 
            this.m_txtListDutyDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtListDutyDoc.findDataMode = ((jalmeDor.Ehr.Control.txtListView.findMode)(jalmeDor.Ehr.Control.txtListView.findMode.likeMode));
            this.m_txtListDutyDoc.Location = new System.Drawing.Point(324, 591);
            this.m_txtListDutyDoc.m_blnFocuseShow = true;
            this.m_txtListDutyDoc.m_blnIsReGetData = false;
            this.m_txtListDutyDoc.m_blnPagination = false;
            this.m_txtListDutyDoc.m_BlnSendTabSelectOK = true;
            this.m_txtListDutyDoc.m_dtbDataSourse = null;
            this.m_txtListDutyDoc.m_intDelayTime = 100;
            this.m_txtListDutyDoc.m_intPageRows = 10;
            this.m_txtListDutyDoc.m_ListViewAlign = ((jalmeDor.Ehr.Control.txtListView.ListViewAlign)(jalmeDor.Ehr.Control.txtListView.ListViewAlign.UnderRTLeft));
            this.m_txtListDutyDoc.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListDutyDoc.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListDutyDoc.m_strSaveField = "empid_chr";
            this.m_txtListDutyDoc.m_strShowField = "lastname_vchr";
            this.m_txtListDutyDoc.m_strSQL = null;
            this.m_txtListDutyDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDutyDoc.Name = "m_txtListDutyDoc";
            this.m_txtListDutyDoc.Size = new System.Drawing.Size(214, 26);
            this.m_txtListDutyDoc.TabIndex = 8;
            this.m_txtListDutyDoc.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoc_GetListDataSource);
            // 
            // m_dtpCheckDat
            // 
            this.m_dtpCheckDat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dtpCheckDat.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCheckDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckDat.Location = new System.Drawing.Point(90, 590);
            this.m_dtpCheckDat.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateBase;
            this.m_dtpCheckDat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCheckDat.Mask = "0000年90月90日";
            this.m_dtpCheckDat.Name = "m_dtpCheckDat";
            this.m_dtpCheckDat.Size = new System.Drawing.Size(142, 26);
            this.m_dtpCheckDat.TabIndex = 7;
            this.m_dtpCheckDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_dgvCheckResult
            // 
            this.m_dgvCheckResult.AllowUserToAddRows = false;
            this.m_dgvCheckResult.AllowUserToDeleteRows = false;
            this.m_dgvCheckResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCheckResult.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colOrder,
            this.m_colCheckItem,
            this.m_colCheckResult,
            this.m_colNotify,
            this.m_colReamrk,
            this.m_colItemID});
            this.m_dgvCheckResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCheckResult.EnableHeadersVisualStyles = false;
            this.m_dgvCheckResult.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.m_dgvCheckResult.Location = new System.Drawing.Point(2, 56);
            this.m_dgvCheckResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCheckResult.MultiSelect = false;
            this.m_dgvCheckResult.Name = "m_dgvCheckResult";
            this.m_dgvCheckResult.RowHeadersVisible = false;
            this.m_dgvCheckResult.RowTemplate.Height = 23;
            this.m_dgvCheckResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckResult.Size = new System.Drawing.Size(537, 284);
            this.m_dgvCheckResult.TabIndex = 2;
            // 
            // m_colOrder
            // 
            this.m_colOrder.DataPropertyName = "printorder_int";
            this.m_colOrder.HeaderText = "序";
            this.m_colOrder.Name = "m_colOrder";
            this.m_colOrder.ReadOnly = true;
            this.m_colOrder.Width = 25;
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
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Blue;
            this.m_colCheckResult.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_colCheckResult.HeaderText = "检查结果";
            this.m_colCheckResult.MaxInputLength = 50;
            this.m_colCheckResult.Name = "m_colCheckResult";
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
            // m_colItemID
            // 
            this.m_colItemID.DataPropertyName = "itemid_int";
            this.m_colItemID.HeaderText = "ID";
            this.m_colItemID.Name = "m_colItemID";
            this.m_colItemID.ReadOnly = true;
            this.m_colItemID.Visible = false;
            this.m_colItemID.Width = 50;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(254, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "姓    名:";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 594);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "医生签名:";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 594);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "检查时间:";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 558);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "治疗措施:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 473);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "健康指导:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 437);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "诊    断:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "居民编号:";
            // 
            // m_txtName
            // 
            this.m_txtName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtName.Location = new System.Drawing.Point(314, 23);
            this.m_txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.ReadOnly = true;
            this.m_txtName.Size = new System.Drawing.Size(214, 26);
            this.m_txtName.TabIndex = 1;
            // 
            // m_txtTreamment
            // 
            this.m_txtTreamment.AccessibleDescription = "治疗措施";
            this.m_txtTreamment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtTreamment.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTreamment.Location = new System.Drawing.Point(90, 555);
            this.m_txtTreamment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTreamment.MaxLength = 1000;
            this.m_txtTreamment.Name = "m_txtTreamment";
            this.m_txtTreamment.Size = new System.Drawing.Size(449, 26);
            this.m_txtTreamment.TabIndex = 6;
            // 
            // m_txtCheckOther
            // 
            this.m_txtCheckOther.AccessibleDescription = "其他检查";
            this.m_txtCheckOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCheckOther.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCheckOther.Location = new System.Drawing.Point(90, 349);
            this.m_txtCheckOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCheckOther.MaxLength = 2000;
            this.m_txtCheckOther.Multiline = true;
            this.m_txtCheckOther.Name = "m_txtCheckOther";
            this.m_txtCheckOther.Size = new System.Drawing.Size(449, 77);
            this.m_txtCheckOther.TabIndex = 3;
            // 
            // m_txtCureOption
            // 
            this.m_txtCureOption.AccessibleDescription = "健康指导";
            this.m_txtCureOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtCureOption.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCureOption.Location = new System.Drawing.Point(90, 469);
            this.m_txtCureOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCureOption.MaxLength = 2000;
            this.m_txtCureOption.Multiline = true;
            this.m_txtCureOption.Name = "m_txtCureOption";
            this.m_txtCureOption.Size = new System.Drawing.Size(449, 77);
            this.m_txtCureOption.TabIndex = 5;
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.AccessibleDescription = "结果诊断";
            this.m_txtDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDiagnose.Location = new System.Drawing.Point(90, 434);
            this.m_txtDiagnose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.Size = new System.Drawing.Size(449, 26);
            this.m_txtDiagnose.TabIndex = 4;
            // 
            // m_txtInhabitantId
            // 
            this.m_txtInhabitantId.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInhabitantId.Location = new System.Drawing.Point(85, 23);
            this.m_txtInhabitantId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInhabitantId.Name = "m_txtInhabitantId";
            this.m_txtInhabitantId.ReadOnly = true;
            this.m_txtInhabitantId.Size = new System.Drawing.Size(143, 26);
            this.m_txtInhabitantId.TabIndex = 0;
            // 
            // ctlCheckSchemeImport
            // 
            this.AccessibleDescription = "体检结果录入";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlCheckSchemeImport";
            this.Size = new System.Drawing.Size(1000, 793);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox m_txtCheckSchemeId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtNotifyDat;
        private System.Windows.Forms.TextBox m_txtSchemeArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtCheckAddress;
        private System.Windows.Forms.TextBox m_txtRemark;
        private System.Windows.Forms.TextBox m_txtEndDat;
        private System.Windows.Forms.TextBox m_txtStartDat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.DataGridView m_dgvMember;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.DataGridView m_dgvCheckResult;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.TextBox m_txtCureOption;
        private System.Windows.Forms.TextBox m_txtDiagnose;
        private System.Windows.Forms.TextBox m_txtInhabitantId;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCheckDat;
        private System.Windows.Forms.Label label13;
        private jalmeDor.Ehr.Control.txtListView m_txtListDutyDoc;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.TextBox m_txtFilter;
        private System.Windows.Forms.Button m_cmdReturn;
        private System.Windows.Forms.ComboBox m_cboFilter;
        private System.Windows.Forms.ComboBox m_cboSee;
        private System.Windows.Forms.TextBox m_txtCheckType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox m_txtTreamment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colInhabitantId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colInhabitantName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBirthDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDiseaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckDat;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckedResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colOpinion;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckDocId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckDocName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colLinkAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSeqid;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSchemeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colCheckResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colNotify;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colReamrk;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colItemID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem m_cmsiLCTJJG;
        private System.Windows.Forms.TextBox m_txtCheckOther;
    }

    #endregion
}
