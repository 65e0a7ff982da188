namespace jalmeDor.CommunityModule
{
    partial class frmBuildingCondition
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuildingCondition));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tvwFamily = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_pnlString = new System.Windows.Forms.Panel();
            this.m_cboContent = new jalmeDor.Base.Control.ctlComboBox();
            this.m_cboStringCondition = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_pnlDate = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartdDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.m_cboDateCondition = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_pnlData = new System.Windows.Forms.Panel();
            this.m_txtEnd = new System.Windows.Forms.TextBox();
            this.m_lblRange = new System.Windows.Forms.Label();
            this.m_txtStart = new System.Windows.Forms.TextBox();
            this.m_cboDataCondition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnClearCondition = new System.Windows.Forms.Button();
            this.m_btnAddCondition = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_lstContion = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripClear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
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
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_pnlString.SuspendLayout();
            this.m_pnlDate.SuspendLayout();
            this.m_pnlData.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckMember)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_tvwFamily);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 308);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可选条件";
            // 
            // m_tvwFamily
            // 
            this.m_tvwFamily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvwFamily.ImageIndex = 0;
            this.m_tvwFamily.ImageList = this.imageList1;
            this.m_tvwFamily.Location = new System.Drawing.Point(3, 17);
            this.m_tvwFamily.Name = "m_tvwFamily";
            this.m_tvwFamily.SelectedImageIndex = 0;
            this.m_tvwFamily.Size = new System.Drawing.Size(207, 288);
            this.m_tvwFamily.TabIndex = 1;
            this.m_tvwFamily.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvwFamily_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "xml.gif");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_pnlString);
            this.groupBox2.Controls.Add(this.m_pnlDate);
            this.groupBox2.Location = new System.Drawing.Point(218, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 115);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件";
            // 
            // m_pnlString
            // 
            this.m_pnlString.Controls.Add(this.m_cboContent);
            this.m_pnlString.Controls.Add(this.m_cboStringCondition);
            this.m_pnlString.Controls.Add(this.label1);
            this.m_pnlString.Location = new System.Drawing.Point(21, 15);
            this.m_pnlString.Name = "m_pnlString";
            this.m_pnlString.Size = new System.Drawing.Size(206, 88);
            this.m_pnlString.TabIndex = 0;
            // 
            // m_cboContent
            // 
            this.m_cboContent.AccessibleDescription = "";
            this.m_cboContent.BorderColor = System.Drawing.Color.Black;
            this.m_cboContent.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboContent.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboContent.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboContent.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboContent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboContent.ListBackColor = System.Drawing.Color.White;
            this.m_cboContent.ListForeColor = System.Drawing.Color.Black;
            this.m_cboContent.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboContent.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboContent.Location = new System.Drawing.Point(63, 35);
            this.m_cboContent.m_BlnEnableItemEventMenu = true;
            this.m_cboContent.MaxLength = 10;
            this.m_cboContent.Name = "m_cboContent";
            this.m_cboContent.SelectedIndex = -1;
            this.m_cboContent.SelectedItem = null;
            this.m_cboContent.SelectionStart = 0;
            this.m_cboContent.Size = new System.Drawing.Size(108, 23);
            this.m_cboContent.TabIndex = 4;
            this.m_cboContent.TextBackColor = System.Drawing.Color.White;
            this.m_cboContent.TextForeColor = System.Drawing.Color.Black;
            this.m_cboContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboContent_KeyDown);
            // 
            // m_cboStringCondition
            // 
            this.m_cboStringCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStringCondition.FormattingEnabled = true;
            this.m_cboStringCondition.Items.AddRange(new object[] {
            "内容是",
            "内容开头是",
            "内容包含",
            "内容结尾是"});
            this.m_cboStringCondition.Location = new System.Drawing.Point(63, 11);
            this.m_cboStringCondition.Name = "m_cboStringCondition";
            this.m_cboStringCondition.Size = new System.Drawing.Size(109, 20);
            this.m_cboStringCondition.TabIndex = 1;
            this.m_cboStringCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboStringCondition_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "条件类型";
            // 
            // m_pnlDate
            // 
            this.m_pnlDate.Controls.Add(this.label6);
            this.m_pnlDate.Controls.Add(this.m_dtpEndDate);
            this.m_pnlDate.Controls.Add(this.m_dtpStartdDate);
            this.m_pnlDate.Controls.Add(this.label4);
            this.m_pnlDate.Controls.Add(this.m_cboDateCondition);
            this.m_pnlDate.Controls.Add(this.label5);
            this.m_pnlDate.Location = new System.Drawing.Point(21, 15);
            this.m_pnlDate.Name = "m_pnlDate";
            this.m_pnlDate.Size = new System.Drawing.Size(186, 94);
            this.m_pnlDate.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 113;
            this.label6.Text = "到";
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(63, 58);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(109, 23);
            this.m_dtpEndDate.TabIndex = 112;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpEndDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dtpEndDate_KeyDown);
            // 
            // m_dtpStartdDate
            // 
            this.m_dtpStartdDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStartdDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartdDate.Location = new System.Drawing.Point(63, 34);
            this.m_dtpStartdDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpStartdDate.Mask = "0000年90月90日";
            this.m_dtpStartdDate.Name = "m_dtpStartdDate";
            this.m_dtpStartdDate.Size = new System.Drawing.Size(109, 23);
            this.m_dtpStartdDate.TabIndex = 111;
            this.m_dtpStartdDate.ValidatingType = typeof(System.DateTime);
            this.m_dtpStartdDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dtpStartdDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "从";
            // 
            // m_cboDateCondition
            // 
            this.m_cboDateCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDateCondition.FormattingEnabled = true;
            this.m_cboDateCondition.Items.AddRange(new object[] {
            "日期是",
            "范围"});
            this.m_cboDateCondition.Location = new System.Drawing.Point(63, 11);
            this.m_cboDateCondition.Name = "m_cboDateCondition";
            this.m_cboDateCondition.Size = new System.Drawing.Size(109, 20);
            this.m_cboDateCondition.TabIndex = 3;
            this.m_cboDateCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboDateCondition_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "条件类型";
            // 
            // m_pnlData
            // 
            this.m_pnlData.Controls.Add(this.m_txtEnd);
            this.m_pnlData.Controls.Add(this.m_lblRange);
            this.m_pnlData.Controls.Add(this.m_txtStart);
            this.m_pnlData.Controls.Add(this.m_cboDataCondition);
            this.m_pnlData.Controls.Add(this.label2);
            this.m_pnlData.Location = new System.Drawing.Point(230, 15);
            this.m_pnlData.Name = "m_pnlData";
            this.m_pnlData.Size = new System.Drawing.Size(215, 94);
            this.m_pnlData.TabIndex = 5;
            // 
            // m_txtEnd
            // 
            this.m_txtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtEnd.Location = new System.Drawing.Point(147, 33);
            this.m_txtEnd.Name = "m_txtEnd";
            this.m_txtEnd.Size = new System.Drawing.Size(62, 21);
            this.m_txtEnd.TabIndex = 8;
            this.m_txtEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtEnd_KeyDown);
            // 
            // m_lblRange
            // 
            this.m_lblRange.AutoSize = true;
            this.m_lblRange.Location = new System.Drawing.Point(132, 41);
            this.m_lblRange.Name = "m_lblRange";
            this.m_lblRange.Size = new System.Drawing.Size(11, 12);
            this.m_lblRange.TabIndex = 7;
            this.m_lblRange.Text = "~";
            // 
            // m_txtStart
            // 
            this.m_txtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStart.Location = new System.Drawing.Point(68, 33);
            this.m_txtStart.Name = "m_txtStart";
            this.m_txtStart.Size = new System.Drawing.Size(62, 21);
            this.m_txtStart.TabIndex = 6;
            this.m_txtStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtStart_KeyDown);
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
            this.m_cboDataCondition.Location = new System.Drawing.Point(68, 10);
            this.m_cboDataCondition.Name = "m_cboDataCondition";
            this.m_cboDataCondition.Size = new System.Drawing.Size(141, 20);
            this.m_cboDataCondition.TabIndex = 3;
            this.m_cboDataCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboDataCondition_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "条件类型";
            // 
            // m_btnSelect
            // 
            this.m_btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSelect.Location = new System.Drawing.Point(463, 88);
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.Size = new System.Drawing.Size(77, 27);
            this.m_btnSelect.TabIndex = 292;
            this.m_btnSelect.Text = "确定";
            this.m_btnSelect.UseVisualStyleBackColor = true;
            this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
            // 
            // m_btnClearCondition
            // 
            this.m_btnClearCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnClearCondition.Location = new System.Drawing.Point(463, 55);
            this.m_btnClearCondition.Name = "m_btnClearCondition";
            this.m_btnClearCondition.Size = new System.Drawing.Size(77, 27);
            this.m_btnClearCondition.TabIndex = 292;
            this.m_btnClearCondition.Text = "清空条件";
            this.m_btnClearCondition.UseVisualStyleBackColor = true;
            this.m_btnClearCondition.Click += new System.EventHandler(this.m_btnClearCondition_Click);
            // 
            // m_btnAddCondition
            // 
            this.m_btnAddCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAddCondition.Location = new System.Drawing.Point(463, 23);
            this.m_btnAddCondition.Name = "m_btnAddCondition";
            this.m_btnAddCondition.Size = new System.Drawing.Size(77, 27);
            this.m_btnAddCondition.TabIndex = 292;
            this.m_btnAddCondition.Text = "添加条件";
            this.m_btnAddCondition.UseVisualStyleBackColor = true;
            this.m_btnAddCondition.Click += new System.EventHandler(this.m_btnAddCondition_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.m_lstContion);
            this.groupBox3.Location = new System.Drawing.Point(218, 116);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(239, 183);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "条件列表";
            // 
            // m_lstContion
            // 
            this.m_lstContion.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lstContion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstContion.Location = new System.Drawing.Point(3, 17);
            this.m_lstContion.Name = "m_lstContion";
            this.m_lstContion.Size = new System.Drawing.Size(233, 163);
            this.m_lstContion.TabIndex = 1;
            this.m_lstContion.UseCompatibleStateImageBehavior = false;
            this.m_lstContion.View = System.Windows.Forms.View.List;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripDelete,
            this.tStripUpdate,
            this.tStripClear});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 70);
            // 
            // tStripDelete
            // 
            this.tStripDelete.Name = "tStripDelete";
            this.tStripDelete.Size = new System.Drawing.Size(94, 22);
            this.tStripDelete.Text = "删除";
            this.tStripDelete.Click += new System.EventHandler(this.tStripDelete_Click);
            // 
            // tStripUpdate
            // 
            this.tStripUpdate.Name = "tStripUpdate";
            this.tStripUpdate.Size = new System.Drawing.Size(94, 22);
            this.tStripUpdate.Text = "修改";
            this.tStripUpdate.Click += new System.EventHandler(this.tStripUpdate_Click);
            // 
            // tStripClear
            // 
            this.tStripClear.Name = "tStripClear";
            this.tStripClear.Size = new System.Drawing.Size(94, 22);
            this.tStripClear.Text = "清空";
            this.tStripClear.Click += new System.EventHandler(this.tStripClear_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Location = new System.Drawing.Point(463, 121);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(77, 27);
            this.m_cmdCancel.TabIndex = 292;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.m_pnlData);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.m_btnAddCondition);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.m_btnClearCondition);
            this.panel1.Controls.Add(this.m_btnSelect);
            this.panel1.Controls.Add(this.m_cmdCancel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(549, 308);
            this.panel1.TabIndex = 293;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.m_dgvCheckMember);
            this.groupBox4.Location = new System.Drawing.Point(0, 305);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(546, 177);
            this.groupBox4.TabIndex = 294;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询结果";
            // 
            // m_dgvCheckMember
            // 
            this.m_dgvCheckMember.AllowUserToAddRows = false;
            this.m_dgvCheckMember.AllowUserToDeleteRows = false;
            this.m_dgvCheckMember.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvCheckMember.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.m_dgvCheckMember.Location = new System.Drawing.Point(3, 17);
            this.m_dgvCheckMember.Name = "m_dgvCheckMember";
            this.m_dgvCheckMember.RowHeadersVisible = false;
            this.m_dgvCheckMember.RowTemplate.Height = 23;
            this.m_dgvCheckMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckMember.Size = new System.Drawing.Size(540, 157);
            this.m_dgvCheckMember.TabIndex = 120;
            // 
            // m_colPrint
            // 
            this.m_colPrint.DataPropertyName = "hascheck";
            this.m_colPrint.FalseValue = "False";
            this.m_colPrint.HeaderText = "打印";
            this.m_colPrint.Name = "m_colPrint";
            this.m_colPrint.TrueValue = "True";
            this.m_colPrint.Visible = false;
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
            this.m_colInhabitantId.Width = 120;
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
            this.m_colBirthDay.Width = 120;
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
            this.m_colLinkAddress.Width = 200;
            // 
            // m_colStatus
            // 
            this.m_colStatus.DataPropertyName = "status";
            this.m_colStatus.HeaderText = "status";
            this.m_colStatus.Name = "m_colStatus";
            this.m_colStatus.ReadOnly = true;
            this.m_colStatus.Visible = false;
            // 
            // frmBuildingCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(549, 484);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmBuildingCondition";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成条件";
            this.Load += new System.EventHandler(this.frmBuildingCondition_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.m_pnlString.ResumeLayout(false);
            this.m_pnlString.PerformLayout();
            this.m_pnlDate.ResumeLayout(false);
            this.m_pnlDate.PerformLayout();
            this.m_pnlData.ResumeLayout(false);
            this.m_pnlData.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckMember)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel m_pnlString;
        private System.Windows.Forms.ComboBox m_cboStringCondition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel m_pnlDate;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartdDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox m_cboDateCondition;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel m_pnlData;
        private System.Windows.Forms.TextBox m_txtEnd;
        private System.Windows.Forms.Label m_lblRange;
        private System.Windows.Forms.TextBox m_txtStart;
        private System.Windows.Forms.ComboBox m_cboDataCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_btnSelect;
        private System.Windows.Forms.Button m_btnClearCondition;
        private System.Windows.Forms.Button m_btnAddCondition;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView m_lstContion;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tStripDelete;
        private System.Windows.Forms.ToolStripMenuItem tStripUpdate;
        private System.Windows.Forms.ToolStripMenuItem tStripClear;
        internal System.Windows.Forms.TreeView m_tvwFamily;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox4;
        internal System.Windows.Forms.DataGridView m_dgvCheckMember;
        private jalmeDor.Base.Control.ctlComboBox m_cboContent;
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
