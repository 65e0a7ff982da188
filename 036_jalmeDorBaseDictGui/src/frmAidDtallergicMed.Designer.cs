namespace jalmeDor.Base.Dict.Gui
{
    partial class frmAidDtallergicMed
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdFind = new System.Windows.Forms.Button();
            this.cmdShowAll = new System.Windows.Forms.Button();
            this.txtMKey = new System.Windows.Forms.TextBox();
            this.cmbMKey = new System.Windows.Forms.ComboBox();
            this.dtgOrderList = new System.Windows.Forms.DataGridView();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.txtAliasName = new System.Windows.Forms.TextBox();
            this.lblPyCode = new System.Windows.Forms.Label();
            this.lblAliasName = new System.Windows.Forms.Label();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.lblAliasCode = new System.Windows.Forms.Label();
            this.gpAliasManage = new System.Windows.Forms.GroupBox();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.ColumnOrderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrderList)).BeginInit();
            this.gpAliasManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdFind);
            this.groupBox1.Controls.Add(this.cmdShowAll);
            this.groupBox1.Controls.Add(this.txtMKey);
            this.groupBox1.Controls.Add(this.cmbMKey);
            this.groupBox1.Controls.Add(this.dtgOrderList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 453);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "过敏源检索";
            // 
            // cmdFind
            // 
            this.cmdFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdFind.Location = new System.Drawing.Point(275, 23);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(75, 27);
            this.cmdFind.TabIndex = 16;
            this.cmdFind.Text = "查找(&F)";
            this.cmdFind.UseVisualStyleBackColor = false;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdShowAll.Location = new System.Drawing.Point(6, 23);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(65, 27);
            this.cmdShowAll.TabIndex = 17;
            this.cmdShowAll.Text = "全部(&A)";
            this.cmdShowAll.UseVisualStyleBackColor = false;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // txtMKey
            // 
            this.txtMKey.Location = new System.Drawing.Point(169, 26);
            this.txtMKey.Name = "txtMKey";
            this.txtMKey.Size = new System.Drawing.Size(100, 21);
            this.txtMKey.TabIndex = 15;
            this.txtMKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMKey_KeyDown);
            // 
            // cmbMKey
            // 
            this.cmbMKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMKey.FormattingEnabled = true;
            this.cmbMKey.Items.AddRange(new object[] {
            "编码",
            "名称",
            "拼音码"});
            this.cmbMKey.Location = new System.Drawing.Point(76, 26);
            this.cmbMKey.Name = "cmbMKey";
            this.cmbMKey.Size = new System.Drawing.Size(87, 20);
            this.cmbMKey.TabIndex = 14;
            // 
            // dtgOrderList
            // 
            this.dtgOrderList.AllowUserToAddRows = false;
            this.dtgOrderList.AllowUserToDeleteRows = false;
            this.dtgOrderList.AllowUserToResizeRows = false;
            this.dtgOrderList.BackgroundColor = System.Drawing.Color.White;
            this.dtgOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgOrderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOrderCode,
            this.ColumnOrderName,
            this.ColumnOPyCode});
            this.dtgOrderList.Location = new System.Drawing.Point(0, 55);
            this.dtgOrderList.MultiSelect = false;
            this.dtgOrderList.Name = "dtgOrderList";
            this.dtgOrderList.RowHeadersWidth = 22;
            this.dtgOrderList.RowTemplate.Height = 23;
            this.dtgOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgOrderList.Size = new System.Drawing.Size(365, 390);
            this.dtgOrderList.TabIndex = 13;
            this.dtgOrderList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgOrderList_CellMouseClick);
            // 
            // txtPyCode
            // 
            this.txtPyCode.Location = new System.Drawing.Point(94, 99);
            this.txtPyCode.MaxLength = 50;
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(171, 21);
            this.txtPyCode.TabIndex = 15;
            this.txtPyCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPyCode_KeyDown);
            // 
            // txtAliasName
            // 
            this.txtAliasName.Location = new System.Drawing.Point(94, 62);
            this.txtAliasName.MaxLength = 100;
            this.txtAliasName.Name = "txtAliasName";
            this.txtAliasName.Size = new System.Drawing.Size(171, 21);
            this.txtAliasName.TabIndex = 14;
            this.txtAliasName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAliasName_KeyDown);
            // 
            // lblPyCode
            // 
            this.lblPyCode.AutoSize = true;
            this.lblPyCode.Location = new System.Drawing.Point(14, 106);
            this.lblPyCode.Name = "lblPyCode";
            this.lblPyCode.Size = new System.Drawing.Size(77, 12);
            this.lblPyCode.TabIndex = 11;
            this.lblPyCode.Text = "拼  音  码：";
            // 
            // lblAliasName
            // 
            this.lblAliasName.AutoSize = true;
            this.lblAliasName.Location = new System.Drawing.Point(14, 68);
            this.lblAliasName.Name = "lblAliasName";
            this.lblAliasName.Size = new System.Drawing.Size(77, 12);
            this.lblAliasName.TabIndex = 10;
            this.lblAliasName.Text = "过敏源名称：";
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(94, 22);
            this.txtUserCode.MaxLength = 50;
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(171, 21);
            this.txtUserCode.TabIndex = 13;
            this.txtUserCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserCode_KeyDown);
            // 
            // lblAliasCode
            // 
            this.lblAliasCode.AutoSize = true;
            this.lblAliasCode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblAliasCode.Location = new System.Drawing.Point(14, 27);
            this.lblAliasCode.Name = "lblAliasCode";
            this.lblAliasCode.Size = new System.Drawing.Size(77, 12);
            this.lblAliasCode.TabIndex = 9;
            this.lblAliasCode.Text = "过敏源编码：";
            // 
            // gpAliasManage
            // 
            this.gpAliasManage.Controls.Add(this.cmdExit);
            this.gpAliasManage.Controls.Add(this.txtPyCode);
            this.gpAliasManage.Controls.Add(this.cmdNew);
            this.gpAliasManage.Controls.Add(this.txtAliasName);
            this.gpAliasManage.Controls.Add(this.cmdSave);
            this.gpAliasManage.Controls.Add(this.lblPyCode);
            this.gpAliasManage.Controls.Add(this.cmdDelete);
            this.gpAliasManage.Controls.Add(this.lblAliasName);
            this.gpAliasManage.Controls.Add(this.txtUserCode);
            this.gpAliasManage.Controls.Add(this.lblAliasCode);
            this.gpAliasManage.Dock = System.Windows.Forms.DockStyle.Right;
            this.gpAliasManage.Location = new System.Drawing.Point(384, 0);
            this.gpAliasManage.Name = "gpAliasManage";
            this.gpAliasManage.Size = new System.Drawing.Size(277, 453);
            this.gpAliasManage.TabIndex = 47;
            this.gpAliasManage.TabStop = false;
            this.gpAliasManage.Text = "过敏源维护";
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdExit.Location = new System.Drawing.Point(157, 250);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(70, 33);
            this.cmdExit.TabIndex = 18;
            this.cmdExit.Text = "退出(C)";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdNew.Location = new System.Drawing.Point(70, 190);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(70, 33);
            this.cmdNew.TabIndex = 15;
            this.cmdNew.Text = "新增(&N)";
            this.cmdNew.UseVisualStyleBackColor = false;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSave.Location = new System.Drawing.Point(157, 190);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(70, 33);
            this.cmdSave.TabIndex = 13;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(70, 250);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(70, 33);
            this.cmdDelete.TabIndex = 16;
            this.cmdDelete.Text = "删除(&D)";
            this.cmdDelete.UseVisualStyleBackColor = false;
            // 
            // ColumnOrderCode
            // 
            this.ColumnOrderCode.FillWeight = 80F;
            this.ColumnOrderCode.HeaderText = "项目编码";
            this.ColumnOrderCode.Name = "ColumnOrderCode";
            this.ColumnOrderCode.ReadOnly = true;
            this.ColumnOrderCode.Width = 90;
            // 
            // ColumnOrderName
            // 
            this.ColumnOrderName.HeaderText = "项目名称";
            this.ColumnOrderName.Name = "ColumnOrderName";
            this.ColumnOrderName.ReadOnly = true;
            this.ColumnOrderName.Width = 180;
            // 
            // ColumnOPyCode
            // 
            this.ColumnOPyCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColumnOPyCode.HeaderText = "拼音码";
            this.ColumnOPyCode.Name = "ColumnOPyCode";
            this.ColumnOPyCode.ReadOnly = true;
            this.ColumnOPyCode.Width = 66;
            // 
            // frmAidDtallergicMed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 453);
            this.Controls.Add(this.gpAliasManage);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmAidDtallergicMed";
            this.Text = "药物过敏字典维护";
            this.Load += new System.EventHandler(this.frmAidDtallergicMed_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrderList)).EndInit();
            this.gpAliasManage.ResumeLayout(false);
            this.gpAliasManage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.Button cmdFind;
        internal System.Windows.Forms.Button cmdShowAll;
        internal System.Windows.Forms.TextBox txtMKey;
        internal System.Windows.Forms.ComboBox cmbMKey;
        internal System.Windows.Forms.DataGridView dtgOrderList;
        internal System.Windows.Forms.TextBox txtPyCode;
        internal System.Windows.Forms.TextBox txtAliasName;
        private System.Windows.Forms.Label lblPyCode;
        private System.Windows.Forms.Label lblAliasName;
        internal System.Windows.Forms.TextBox txtUserCode;
        private System.Windows.Forms.Label lblAliasCode;
        internal System.Windows.Forms.GroupBox gpAliasManage;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.Button cmdSave;
        internal System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOPyCode;

    }
}
