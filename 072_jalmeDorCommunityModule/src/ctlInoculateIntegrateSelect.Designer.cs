namespace jalmeDor.CommunityModule
{
    partial class ctlInoculateIntegrateSelect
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlInoculateIntegrateSelect));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_tvwCondition = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_pnlString = new System.Windows.Forms.Panel();
            this.m_txtContent = new System.Windows.Forms.TextBox();
            this.m_cboStringCondition = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_pnlData = new System.Windows.Forms.Panel();
            this.m_txtEnd = new System.Windows.Forms.TextBox();
            this.m_lblRange = new System.Windows.Forms.Label();
            this.m_txtStart = new System.Windows.Forms.TextBox();
            this.m_cboDataCondition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtExit = new System.Windows.Forms.Button();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnClearCondition = new System.Windows.Forms.Button();
            this.m_pnlDate = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpStartdDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.m_cboDateCondition = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_btnAddCondition = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lstContion = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripClear = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.m_colChildCode = new System.Windows.Forms.ColumnHeader();
            this.m_colChildName = new System.Windows.Forms.ColumnHeader();
            this.m_colSex = new System.Windows.Forms.ColumnHeader();
            this.m_colBirthDat = new System.Windows.Forms.ColumnHeader();
            this.m_colImmunityCard = new System.Windows.Forms.ColumnHeader();
            this.m_colCenIn = new System.Windows.Forms.ColumnHeader();
            this.m_colArea = new System.Windows.Forms.ColumnHeader();
            this.m_colFatherName = new System.Windows.Forms.ColumnHeader();
            this.m_colMotherName = new System.Windows.Forms.ColumnHeader();
            this.m_colPhoneNum = new System.Windows.Forms.ColumnHeader();
            this.m_colHomeAddress = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_pnlString.SuspendLayout();
            this.m_pnlData.SuspendLayout();
            this.m_pnlDate.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.m_tvwCondition);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(255, 819);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "可选条件";
            // 
            // m_tvwCondition
            // 
            this.m_tvwCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tvwCondition.ImageIndex = 1;
            this.m_tvwCondition.ImageList = this.imageList1;
            this.m_tvwCondition.Location = new System.Drawing.Point(3, 23);
            this.m_tvwCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tvwCondition.Name = "m_tvwCondition";
            this.m_tvwCondition.SelectedImageIndex = 1;
            this.m_tvwCondition.Size = new System.Drawing.Size(249, 792);
            this.m_tvwCondition.TabIndex = 0;
            this.m_tvwCondition.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvwCondition_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "xml.gif");
            this.imageList1.Images.SetKeyName(1, "List_Pic.png");
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_pnlString);
            this.groupBox1.Controls.Add(this.m_pnlData);
            this.groupBox1.Controls.Add(this.m_txtExit);
            this.groupBox1.Controls.Add(this.m_btnSelect);
            this.groupBox1.Controls.Add(this.m_btnClearCondition);
            this.groupBox1.Controls.Add(this.m_pnlDate);
            this.groupBox1.Controls.Add(this.m_btnAddCondition);
            this.groupBox1.Location = new System.Drawing.Point(258, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(350, 290);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // m_pnlString
            // 
            this.m_pnlString.Controls.Add(this.m_txtContent);
            this.m_pnlString.Controls.Add(this.m_cboStringCondition);
            this.m_pnlString.Controls.Add(this.label1);
            this.m_pnlString.Location = new System.Drawing.Point(28, 39);
            this.m_pnlString.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlString.Name = "m_pnlString";
            this.m_pnlString.Size = new System.Drawing.Size(287, 147);
            this.m_pnlString.TabIndex = 0;
            // 
            // m_txtContent
            // 
            this.m_txtContent.Location = new System.Drawing.Point(89, 81);
            this.m_txtContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new System.Drawing.Size(160, 26);
            this.m_txtContent.TabIndex = 2;
            // 
            // m_cboStringCondition
            // 
            this.m_cboStringCondition.BackColor = System.Drawing.Color.White;
            this.m_cboStringCondition.FormattingEnabled = true;
            this.m_cboStringCondition.Items.AddRange(new object[] {
            "内容是",
            "内容开头是",
            "内容包含",
            "内容结尾是"});
            this.m_cboStringCondition.Location = new System.Drawing.Point(89, 36);
            this.m_cboStringCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboStringCondition.Name = "m_cboStringCondition";
            this.m_cboStringCondition.Size = new System.Drawing.Size(159, 28);
            this.m_cboStringCondition.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "条件类型";
            // 
            // m_pnlData
            // 
            this.m_pnlData.Controls.Add(this.m_txtEnd);
            this.m_pnlData.Controls.Add(this.m_lblRange);
            this.m_pnlData.Controls.Add(this.m_txtStart);
            this.m_pnlData.Controls.Add(this.m_cboDataCondition);
            this.m_pnlData.Controls.Add(this.label2);
            this.m_pnlData.Location = new System.Drawing.Point(28, 28);
            this.m_pnlData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlData.Name = "m_pnlData";
            this.m_pnlData.Size = new System.Drawing.Size(287, 167);
            this.m_pnlData.TabIndex = 5;
            // 
            // m_txtEnd
            // 
            this.m_txtEnd.Location = new System.Drawing.Point(186, 89);
            this.m_txtEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEnd.Name = "m_txtEnd";
            this.m_txtEnd.Size = new System.Drawing.Size(82, 26);
            this.m_txtEnd.TabIndex = 8;
            // 
            // m_lblRange
            // 
            this.m_lblRange.AutoSize = true;
            this.m_lblRange.Location = new System.Drawing.Point(165, 92);
            this.m_lblRange.Name = "m_lblRange";
            this.m_lblRange.Size = new System.Drawing.Size(19, 20);
            this.m_lblRange.TabIndex = 7;
            this.m_lblRange.Text = "~";
            // 
            // m_txtStart
            // 
            this.m_txtStart.Location = new System.Drawing.Point(81, 89);
            this.m_txtStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtStart.Name = "m_txtStart";
            this.m_txtStart.Size = new System.Drawing.Size(82, 26);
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
            this.m_cboDataCondition.Location = new System.Drawing.Point(81, 45);
            this.m_cboDataCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDataCondition.Name = "m_cboDataCondition";
            this.m_cboDataCondition.Size = new System.Drawing.Size(187, 28);
            this.m_cboDataCondition.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "条件类型";
            // 
            // m_txtExit
            // 
            this.m_txtExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_txtExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_txtExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_txtExit.Location = new System.Drawing.Point(198, 244);
            this.m_txtExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtExit.Name = "m_txtExit";
            this.m_txtExit.Size = new System.Drawing.Size(103, 34);
            this.m_txtExit.TabIndex = 292;
            this.m_txtExit.Text = "退出(&E)";
            this.m_txtExit.UseVisualStyleBackColor = true;
            this.m_txtExit.Click += new System.EventHandler(this.m_txtExit_Click);
            this.m_txtExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_txtExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_txtExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_btnSelect
            // 
            this.m_btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_btnSelect.Location = new System.Drawing.Point(198, 199);
            this.m_btnSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_btnSelect.Name = "m_btnSelect";
            this.m_btnSelect.Size = new System.Drawing.Size(103, 34);
            this.m_btnSelect.TabIndex = 292;
            this.m_btnSelect.Text = "查询(&Q)";
            this.m_btnSelect.UseVisualStyleBackColor = true;
            this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
            this.m_btnSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnSelect.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_btnClearCondition
            // 
            this.m_btnClearCondition.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnClearCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnClearCondition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_btnClearCondition.Location = new System.Drawing.Point(49, 244);
            this.m_btnClearCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_btnClearCondition.Name = "m_btnClearCondition";
            this.m_btnClearCondition.Size = new System.Drawing.Size(103, 34);
            this.m_btnClearCondition.TabIndex = 292;
            this.m_btnClearCondition.Text = "清空条件(&C)";
            this.m_btnClearCondition.UseVisualStyleBackColor = true;
            this.m_btnClearCondition.Click += new System.EventHandler(this.m_btnClearCondition_Click);
            this.m_btnClearCondition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnClearCondition.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnClearCondition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_pnlDate
            // 
            this.m_pnlDate.Controls.Add(this.label6);
            this.m_pnlDate.Controls.Add(this.m_dtpEndDate);
            this.m_pnlDate.Controls.Add(this.m_dtpStartdDate);
            this.m_pnlDate.Controls.Add(this.label4);
            this.m_pnlDate.Controls.Add(this.m_cboDateCondition);
            this.m_pnlDate.Controls.Add(this.label5);
            this.m_pnlDate.Location = new System.Drawing.Point(36, 27);
            this.m_pnlDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlDate.Name = "m_pnlDate";
            this.m_pnlDate.Size = new System.Drawing.Size(275, 167);
            this.m_pnlDate.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 20);
            this.label6.TabIndex = 113;
            this.label6.Text = "到";
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndDate.Location = new System.Drawing.Point(76, 109);
            this.m_dtpEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndDate.Mask = "0000年90月90日";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(187, 26);
            this.m_dtpEndDate.TabIndex = 112;
            this.m_dtpEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpStartdDate
            // 
            this.m_dtpStartdDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpStartdDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartdDate.Location = new System.Drawing.Point(76, 68);
            this.m_dtpStartdDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpStartdDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartdDate.Mask = "0000年90月90日";
            this.m_dtpStartdDate.Name = "m_dtpStartdDate";
            this.m_dtpStartdDate.Size = new System.Drawing.Size(187, 26);
            this.m_dtpStartdDate.TabIndex = 111;
            this.m_dtpStartdDate.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 71);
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
            this.m_cboDateCondition.Location = new System.Drawing.Point(77, 26);
            this.m_cboDateCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboDateCondition.Name = "m_cboDateCondition";
            this.m_cboDateCondition.Size = new System.Drawing.Size(187, 28);
            this.m_cboDateCondition.TabIndex = 3;
            this.m_cboDateCondition.SelectedIndexChanged += new System.EventHandler(this.m_cboDateCondition_SelectedIndexChanged_1);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "条件类型";
            // 
            // m_btnAddCondition
            // 
            this.m_btnAddCondition.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnAddCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAddCondition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_btnAddCondition.Location = new System.Drawing.Point(49, 199);
            this.m_btnAddCondition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_btnAddCondition.Name = "m_btnAddCondition";
            this.m_btnAddCondition.Size = new System.Drawing.Size(103, 34);
            this.m_btnAddCondition.TabIndex = 292;
            this.m_btnAddCondition.Text = "添加条件(&A)";
            this.m_btnAddCondition.UseVisualStyleBackColor = true;
            this.m_btnAddCondition.Click += new System.EventHandler(this.m_btnAddCondition_Click);
            this.m_btnAddCondition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnAddCondition.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnAddCondition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_lstContion);
            this.groupBox2.Location = new System.Drawing.Point(615, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(335, 290);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条件列表";
            // 
            // m_lstContion
            // 
            this.m_lstContion.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lstContion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lstContion.Location = new System.Drawing.Point(3, 23);
            this.m_lstContion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lstContion.Name = "m_lstContion";
            this.m_lstContion.Size = new System.Drawing.Size(329, 263);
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
            // tStripClear
            // 
            this.tStripClear.Name = "tStripClear";
            this.tStripClear.Size = new System.Drawing.Size(100, 22);
            this.tStripClear.Text = "清空";
            this.tStripClear.Click += new System.EventHandler(this.tStripClear_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.m_lvResult);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(258, 301);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(693, 511);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询结果";
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colChildCode,
            this.m_colChildName,
            this.m_colSex,
            this.m_colBirthDat,
            this.m_colImmunityCard,
            this.m_colCenIn,
            this.m_colArea,
            this.m_colFatherName,
            this.m_colMotherName,
            this.m_colPhoneNum,
            this.m_colHomeAddress});
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(3, 23);
            this.m_lvResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(687, 484);
            this.m_lvResult.TabIndex = 292;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            // 
            // m_colChildCode
            // 
            this.m_colChildCode.Text = "儿童编号";
            this.m_colChildCode.Width = 130;
            // 
            // m_colChildName
            // 
            this.m_colChildName.Text = "姓名";
            this.m_colChildName.Width = 100;
            // 
            // m_colSex
            // 
            this.m_colSex.Text = "性别";
            this.m_colSex.Width = 40;
            // 
            // m_colBirthDat
            // 
            this.m_colBirthDat.Text = "出生日期";
            this.m_colBirthDat.Width = 120;
            // 
            // m_colImmunityCard
            // 
            this.m_colImmunityCard.Text = "卡号";
            this.m_colImmunityCard.Width = 120;
            // 
            // m_colCenIn
            // 
            this.m_colCenIn.Text = "在册情况";
            this.m_colCenIn.Width = 80;
            // 
            // m_colArea
            // 
            this.m_colArea.Text = "区域划分";
            this.m_colArea.Width = 90;
            // 
            // m_colFatherName
            // 
            this.m_colFatherName.Text = "父亲";
            this.m_colFatherName.Width = 100;
            // 
            // m_colMotherName
            // 
            this.m_colMotherName.Text = "母亲";
            this.m_colMotherName.Width = 100;
            // 
            // m_colPhoneNum
            // 
            this.m_colPhoneNum.Text = "电话号码";
            this.m_colPhoneNum.Width = 100;
            // 
            // m_colHomeAddress
            // 
            this.m_colHomeAddress.Text = "联系地址";
            this.m_colHomeAddress.Width = 300;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(87, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "儿童数：";
            // 
            // ctlInoculateIntegrateSelect
            // 
            this.AccessibleDescription = "计免儿童综合查询";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctlInoculateIntegrateSelect";
            this.Size = new System.Drawing.Size(954, 819);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.m_pnlString.ResumeLayout(false);
            this.m_pnlString.PerformLayout();
            this.m_pnlData.ResumeLayout(false);
            this.m_pnlData.PerformLayout();
            this.m_pnlDate.ResumeLayout(false);
            this.m_pnlDate.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
