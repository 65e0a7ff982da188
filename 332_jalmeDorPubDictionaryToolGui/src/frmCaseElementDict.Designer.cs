namespace jalmeDor.Pub.DictionaryTool.Gui
{
    partial class frmCaseElementDict
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCaseElementDict));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lsvElement = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.m_cmdAddType = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtSearchText = new System.Windows.Forms.TextBox();
            this.m_cmdAddDetail = new System.Windows.Forms.Button();
            this.m_grbEdit = new System.Windows.Forms.GroupBox();
            this.m_chkCaseModify = new System.Windows.Forms.CheckBox();
            this.m_grbValue = new System.Windows.Forms.GroupBox();
            this.m_txtTipCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtElementCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtElementName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_dgwSubItems = new System.Windows.Forms.DataGridView();
            this.clmValueName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValueCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmValuePY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cboDateType = new System.Windows.Forms.ComboBox();
            this.m_cmdDeleteDetail = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtDefine = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtEMRCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtDE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_bgwGetData = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.m_grbEdit.SuspendLayout();
            this.m_grbValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwSubItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.m_lsvElement);
            this.groupBox1.Controls.Add(this.m_cmdDelete);
            this.groupBox1.Controls.Add(this.m_cmdAddType);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.m_txtSearchText);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 560);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字典";
            // 
            // m_lsvElement
            // 
            this.m_lsvElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lsvElement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.m_lsvElement.GridLines = true;
            this.m_lsvElement.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvElement.HideSelection = false;
            this.m_lsvElement.Location = new System.Drawing.Point(8, 48);
            this.m_lsvElement.MultiSelect = false;
            this.m_lsvElement.Name = "m_lsvElement";
            this.m_lsvElement.Size = new System.Drawing.Size(335, 473);
            this.m_lsvElement.TabIndex = 4;
            this.m_lsvElement.UseCompatibleStateImageBehavior = false;
            this.m_lsvElement.View = System.Windows.Forms.View.Details;
            this.m_lsvElement.SelectedIndexChanged += new System.EventHandler(this.m_lsvElement_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 310;
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDelete.Image")));
            this.m_cmdDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdDelete.Location = new System.Drawing.Point(118, 525);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(110, 30);
            this.m_cmdDelete.TabIndex = 3;
            this.m_cmdDelete.Text = "删    除";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdAddType
            // 
            this.m_cmdAddType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdAddType.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddType.Image")));
            this.m_cmdAddType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAddType.Location = new System.Drawing.Point(233, 525);
            this.m_cmdAddType.Name = "m_cmdAddType";
            this.m_cmdAddType.Size = new System.Drawing.Size(110, 30);
            this.m_cmdAddType.TabIndex = 3;
            this.m_cmdAddType.Text = "添加数据元";
            this.m_cmdAddType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAddType.UseVisualStyleBackColor = true;
            this.m_cmdAddType.Click += new System.EventHandler(this.m_cmdAddType_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(9, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(28, 28);
            this.panel1.TabIndex = 2;
            // 
            // m_txtSearchText
            // 
            this.m_txtSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSearchText.Location = new System.Drawing.Point(37, 22);
            this.m_txtSearchText.Name = "m_txtSearchText";
            this.m_txtSearchText.Size = new System.Drawing.Size(306, 23);
            this.m_txtSearchText.TabIndex = 1;
            this.m_txtSearchText.TextChanged += new System.EventHandler(this.m_txtSearchText_TextChanged);
            // 
            // m_cmdAddDetail
            // 
            this.m_cmdAddDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdAddDetail.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAddDetail.Image")));
            this.m_cmdAddDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAddDetail.Location = new System.Drawing.Point(305, 525);
            this.m_cmdAddDetail.Name = "m_cmdAddDetail";
            this.m_cmdAddDetail.Size = new System.Drawing.Size(107, 30);
            this.m_cmdAddDetail.TabIndex = 110;
            this.m_cmdAddDetail.Text = "添加允许值";
            this.m_cmdAddDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAddDetail.UseVisualStyleBackColor = true;
            this.m_cmdAddDetail.Click += new System.EventHandler(this.m_cmdAddDetail_Click);
            // 
            // m_grbEdit
            // 
            this.m_grbEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grbEdit.Controls.Add(this.m_chkCaseModify);
            this.m_grbEdit.Controls.Add(this.m_grbValue);
            this.m_grbEdit.Controls.Add(this.m_cboDateType);
            this.m_grbEdit.Controls.Add(this.m_cmdDeleteDetail);
            this.m_grbEdit.Controls.Add(this.m_cmdAddDetail);
            this.m_grbEdit.Controls.Add(this.m_cmdSave);
            this.m_grbEdit.Controls.Add(this.label5);
            this.m_grbEdit.Controls.Add(this.m_txtDefine);
            this.m_grbEdit.Controls.Add(this.label4);
            this.m_grbEdit.Controls.Add(this.m_txtEMRCode);
            this.m_grbEdit.Controls.Add(this.label3);
            this.m_grbEdit.Controls.Add(this.m_txtDE);
            this.m_grbEdit.Controls.Add(this.label2);
            this.m_grbEdit.Controls.Add(this.m_txtName);
            this.m_grbEdit.Controls.Add(this.label1);
            this.m_grbEdit.Location = new System.Drawing.Point(361, 2);
            this.m_grbEdit.Name = "m_grbEdit";
            this.m_grbEdit.Size = new System.Drawing.Size(531, 557);
            this.m_grbEdit.TabIndex = 2;
            this.m_grbEdit.TabStop = false;
            // 
            // m_chkCaseModify
            // 
            this.m_chkCaseModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkCaseModify.AutoSize = true;
            this.m_chkCaseModify.Location = new System.Drawing.Point(13, 534);
            this.m_chkCaseModify.Name = "m_chkCaseModify";
            this.m_chkCaseModify.Size = new System.Drawing.Size(96, 16);
            this.m_chkCaseModify.TabIndex = 90;
            this.m_chkCaseModify.Text = "是否可以修改";
            this.m_chkCaseModify.UseVisualStyleBackColor = true;
            // 
            // m_grbValue
            // 
            this.m_grbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grbValue.Controls.Add(this.m_txtTipCode);
            this.m_grbValue.Controls.Add(this.label8);
            this.m_grbValue.Controls.Add(this.m_txtElementCode);
            this.m_grbValue.Controls.Add(this.label7);
            this.m_grbValue.Controls.Add(this.m_txtElementName);
            this.m_grbValue.Controls.Add(this.label6);
            this.m_grbValue.Controls.Add(this.m_dgwSubItems);
            this.m_grbValue.Location = new System.Drawing.Point(6, 209);
            this.m_grbValue.Name = "m_grbValue";
            this.m_grbValue.Size = new System.Drawing.Size(517, 312);
            this.m_grbValue.TabIndex = 5;
            this.m_grbValue.TabStop = false;
            this.m_grbValue.Text = "数据元允许值";
            // 
            // m_txtTipCode
            // 
            this.m_txtTipCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtTipCode.Location = new System.Drawing.Point(402, 283);
            this.m_txtTipCode.Name = "m_txtTipCode";
            this.m_txtTipCode.Size = new System.Drawing.Size(109, 23);
            this.m_txtTipCode.TabIndex = 80;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(345, 288);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "助记码：";
            // 
            // m_txtElementCode
            // 
            this.m_txtElementCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtElementCode.Location = new System.Drawing.Point(228, 283);
            this.m_txtElementCode.Name = "m_txtElementCode";
            this.m_txtElementCode.Size = new System.Drawing.Size(109, 23);
            this.m_txtElementCode.TabIndex = 70;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 288);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "编码：";
            // 
            // m_txtElementName
            // 
            this.m_txtElementName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtElementName.Location = new System.Drawing.Point(57, 283);
            this.m_txtElementName.Name = "m_txtElementName";
            this.m_txtElementName.Size = new System.Drawing.Size(109, 23);
            this.m_txtElementName.TabIndex = 60;
            this.m_txtElementName.TextChanged += new System.EventHandler(this.m_txtElementName_TextChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 288);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "名称：";
            // 
            // m_dgwSubItems
            // 
            this.m_dgwSubItems.AllowUserToAddRows = false;
            this.m_dgwSubItems.AllowUserToDeleteRows = false;
            this.m_dgwSubItems.AllowUserToResizeRows = false;
            this.m_dgwSubItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgwSubItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgwSubItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmValueName,
            this.clmValueCode,
            this.clmValuePY});
            this.m_dgwSubItems.Location = new System.Drawing.Point(7, 22);
            this.m_dgwSubItems.Name = "m_dgwSubItems";
            this.m_dgwSubItems.RowHeadersVisible = false;
            this.m_dgwSubItems.RowTemplate.Height = 23;
            this.m_dgwSubItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgwSubItems.Size = new System.Drawing.Size(504, 255);
            this.m_dgwSubItems.TabIndex = 130;
            // 
            // clmValueName
            // 
            this.clmValueName.DataPropertyName = "VALUENAME_VCHR";
            this.clmValueName.HeaderText = "名称";
            this.clmValueName.Name = "clmValueName";
            this.clmValueName.ReadOnly = true;
            this.clmValueName.Width = 160;
            // 
            // clmValueCode
            // 
            this.clmValueCode.DataPropertyName = "VALUECODE_VCHR";
            this.clmValueCode.HeaderText = "编码";
            this.clmValueCode.Name = "clmValueCode";
            this.clmValueCode.ReadOnly = true;
            this.clmValueCode.Width = 160;
            // 
            // clmValuePY
            // 
            this.clmValuePY.DataPropertyName = "VALUEPY_VCHR";
            this.clmValuePY.HeaderText = "助记码";
            this.clmValuePY.Name = "clmValuePY";
            this.clmValuePY.ReadOnly = true;
            this.clmValuePY.Width = 160;
            // 
            // m_cboDateType
            // 
            this.m_cboDateType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cboDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDateType.FormattingEnabled = true;
            this.m_cboDateType.Location = new System.Drawing.Point(146, 168);
            this.m_cboDateType.Name = "m_cboDateType";
            this.m_cboDateType.Size = new System.Drawing.Size(366, 22);
            this.m_cboDateType.TabIndex = 50;
            // 
            // m_cmdDeleteDetail
            // 
            this.m_cmdDeleteDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdDeleteDetail.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeleteDetail.Image")));
            this.m_cmdDeleteDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdDeleteDetail.Location = new System.Drawing.Point(191, 525);
            this.m_cmdDeleteDetail.Name = "m_cmdDeleteDetail";
            this.m_cmdDeleteDetail.Size = new System.Drawing.Size(107, 30);
            this.m_cmdDeleteDetail.TabIndex = 100;
            this.m_cmdDeleteDetail.Text = "删除允许值";
            this.m_cmdDeleteDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdDeleteDetail.UseVisualStyleBackColor = true;
            this.m_cmdDeleteDetail.Click += new System.EventHandler(this.m_cmdDeleteDetail_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdSave.Location = new System.Drawing.Point(417, 525);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(107, 30);
            this.m_cmdSave.TabIndex = 120;
            this.m_cmdSave.Text = "保    存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "值的数据类型：";
            // 
            // m_txtDefine
            // 
            this.m_txtDefine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDefine.Location = new System.Drawing.Point(146, 128);
            this.m_txtDefine.Name = "m_txtDefine";
            this.m_txtDefine.Size = new System.Drawing.Size(366, 23);
            this.m_txtDefine.TabIndex = 40;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "数据元定义：";
            // 
            // m_txtEMRCode
            // 
            this.m_txtEMRCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtEMRCode.Location = new System.Drawing.Point(146, 89);
            this.m_txtEMRCode.Name = "m_txtEMRCode";
            this.m_txtEMRCode.Size = new System.Drawing.Size(366, 23);
            this.m_txtEMRCode.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "内部标识符：";
            // 
            // m_txtDE
            // 
            this.m_txtDE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDE.Location = new System.Drawing.Point(146, 50);
            this.m_txtDE.Name = "m_txtDE";
            this.m_txtDE.Size = new System.Drawing.Size(366, 23);
            this.m_txtDE.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据元标识符(DE)：";
            // 
            // m_txtName
            // 
            this.m_txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtName.Location = new System.Drawing.Point(146, 15);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(366, 23);
            this.m_txtName.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据元名称：";
            // 
            // m_bgwGetData
            // 
            this.m_bgwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwGetData_DoWork);
            this.m_bgwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwGetData_RunWorkerCompleted);
            // 
            // frmCaseElementDict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 564);
            this.Controls.Add(this.m_grbEdit);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCaseElementDict";
            this.Text = "病历元素字典维护";
            this.Load += new System.EventHandler(this.frmCaseElementDict_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_grbEdit.ResumeLayout(false);
            this.m_grbEdit.PerformLayout();
            this.m_grbValue.ResumeLayout(false);
            this.m_grbValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgwSubItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Button m_cmdAddDetail;
        private System.Windows.Forms.Button m_cmdAddType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox m_txtSearchText;
        private System.Windows.Forms.GroupBox m_grbEdit;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.TextBox m_txtEMRCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtDE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox m_grbValue;
        private System.Windows.Forms.DataGridView m_dgwSubItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValueName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValueCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmValuePY;
        private System.Windows.Forms.ComboBox m_cboDateType;
        private System.Windows.Forms.Button m_cmdDeleteDetail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_txtDefine;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox m_txtTipCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox m_txtElementCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox m_txtElementName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox m_chkCaseModify;
        private System.ComponentModel.BackgroundWorker m_bgwGetData;
        private System.Windows.Forms.ListView m_lsvElement;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
