namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    partial class frmAppUnitSelect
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAppUnitSelect));
            this.m_dgDeviceAppUnit = new System.Windows.Forms.DataGridView();
            this.m_colDeviceAppUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colDeviceAppUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSampleTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colReportGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgAppUnit = new System.Windows.Forms.DataGridView();
            this.m_colAppUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colAppUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colAppSampleTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colAppReportGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_blnADD = new PinkieControls.ButtonXP();
            this.m_btnDelte = new PinkieControls.ButtonXP();
            this.m_cboCheckCategory = new System.Windows.Forms.ComboBox();
            this.m_txtFilter = new System.Windows.Forms.TextBox();
            this.m_btnSure = new PinkieControls.ButtonXP();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgDeviceAppUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgDeviceAppUnit
            // 
            this.m_dgDeviceAppUnit.AllowUserToAddRows = false;
            this.m_dgDeviceAppUnit.AllowUserToResizeRows = false;
            this.m_dgDeviceAppUnit.BackgroundColor = System.Drawing.Color.White;
            this.m_dgDeviceAppUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgDeviceAppUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colDeviceAppUnit,
            this.m_colDeviceAppUnitID,
            this.m_colSampleTypeID,
            this.m_colReportGroupID});
            this.m_dgDeviceAppUnit.Location = new System.Drawing.Point(1, 36);
            this.m_dgDeviceAppUnit.Name = "m_dgDeviceAppUnit";
            this.m_dgDeviceAppUnit.RowHeadersVisible = false;
            this.m_dgDeviceAppUnit.RowTemplate.Height = 23;
            this.m_dgDeviceAppUnit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_dgDeviceAppUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgDeviceAppUnit.Size = new System.Drawing.Size(252, 369);
            this.m_dgDeviceAppUnit.TabIndex = 0;
            // 
            // m_colDeviceAppUnit
            // 
            this.m_colDeviceAppUnit.HeaderText = "仪器申请单元名称";
            this.m_colDeviceAppUnit.Name = "m_colDeviceAppUnit";
            this.m_colDeviceAppUnit.Width = 200;
            // 
            // m_colDeviceAppUnitID
            // 
            this.m_colDeviceAppUnitID.HeaderText = "申请单元ID";
            this.m_colDeviceAppUnitID.Name = "m_colDeviceAppUnitID";
            this.m_colDeviceAppUnitID.Visible = false;
            // 
            // m_colSampleTypeID
            // 
            this.m_colSampleTypeID.HeaderText = "样本ID";
            this.m_colSampleTypeID.Name = "m_colSampleTypeID";
            this.m_colSampleTypeID.Visible = false;
            // 
            // m_colReportGroupID
            // 
            this.m_colReportGroupID.HeaderText = "报告组ID";
            this.m_colReportGroupID.Name = "m_colReportGroupID";
            this.m_colReportGroupID.Visible = false;
            // 
            // m_dgAppUnit
            // 
            this.m_dgAppUnit.AllowUserToAddRows = false;
            this.m_dgAppUnit.AllowUserToResizeRows = false;
            this.m_dgAppUnit.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAppUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgAppUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colAppUnitName,
            this.m_colAppUnitID,
            this.m_colAppSampleTypeID,
            this.m_colAppReportGroupID});
            this.m_dgAppUnit.Location = new System.Drawing.Point(329, 36);
            this.m_dgAppUnit.Name = "m_dgAppUnit";
            this.m_dgAppUnit.RowHeadersVisible = false;
            this.m_dgAppUnit.RowTemplate.Height = 23;
            this.m_dgAppUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgAppUnit.Size = new System.Drawing.Size(240, 369);
            this.m_dgAppUnit.TabIndex = 1;
            // 
            // m_colAppUnitName
            // 
            this.m_colAppUnitName.DataPropertyName = "apply_unit_name_vchr";
            this.m_colAppUnitName.HeaderText = "申请单元名称";
            this.m_colAppUnitName.Name = "m_colAppUnitName";
            this.m_colAppUnitName.Width = 200;
            // 
            // m_colAppUnitID
            // 
            this.m_colAppUnitID.DataPropertyName = "apply_unit_id_chr";
            this.m_colAppUnitID.HeaderText = "申请单元ID";
            this.m_colAppUnitID.Name = "m_colAppUnitID";
            this.m_colAppUnitID.Visible = false;
            // 
            // m_colAppSampleTypeID
            // 
            this.m_colAppSampleTypeID.DataPropertyName = "sample_type_id_chr";
            this.m_colAppSampleTypeID.HeaderText = "样本ID";
            this.m_colAppSampleTypeID.Name = "m_colAppSampleTypeID";
            this.m_colAppSampleTypeID.Visible = false;
            // 
            // m_colAppReportGroupID
            // 
            this.m_colAppReportGroupID.DataPropertyName = "report_group_id_chr";
            this.m_colAppReportGroupID.HeaderText = "报告组ID";
            this.m_colAppReportGroupID.Name = "m_colAppReportGroupID";
            this.m_colAppReportGroupID.Visible = false;
            // 
            // m_blnADD
            // 
            this.m_blnADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_blnADD.DefaultScheme = true;
            this.m_blnADD.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_blnADD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_blnADD.Hint = "";
            this.m_blnADD.Location = new System.Drawing.Point(253, 148);
            this.m_blnADD.Name = "m_blnADD";
            this.m_blnADD.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_blnADD.Size = new System.Drawing.Size(75, 28);
            this.m_blnADD.TabIndex = 12;
            this.m_blnADD.Text = "<<<";
            this.m_blnADD.Click += new System.EventHandler(this.m_blnADD_Click);
            // 
            // m_btnDelte
            // 
            this.m_btnDelte.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnDelte.DefaultScheme = true;
            this.m_btnDelte.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnDelte.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnDelte.Hint = "";
            this.m_btnDelte.Location = new System.Drawing.Point(253, 220);
            this.m_btnDelte.Name = "m_btnDelte";
            this.m_btnDelte.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnDelte.Size = new System.Drawing.Size(75, 28);
            this.m_btnDelte.TabIndex = 13;
            this.m_btnDelte.Text = ">>>";
            this.m_btnDelte.Click += new System.EventHandler(this.m_btnDelte_Click);
            // 
            // m_cboCheckCategory
            // 
            this.m_cboCheckCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCheckCategory.FormattingEnabled = true;
            this.m_cboCheckCategory.Location = new System.Drawing.Point(328, 13);
            this.m_cboCheckCategory.Name = "m_cboCheckCategory";
            this.m_cboCheckCategory.Size = new System.Drawing.Size(78, 22);
            this.m_cboCheckCategory.TabIndex = 14;
            this.m_cboCheckCategory.SelectedIndexChanged += new System.EventHandler(this.m_cboCheckCategory_SelectedIndexChanged);
            // 
            // m_txtFilter
            // 
            this.m_txtFilter.Location = new System.Drawing.Point(406, 13);
            this.m_txtFilter.Name = "m_txtFilter";
            this.m_txtFilter.Size = new System.Drawing.Size(163, 23);
            this.m_txtFilter.TabIndex = 15;
            this.m_txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFilter_KeyDown);
            // 
            // m_btnSure
            // 
            this.m_btnSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnSure.DefaultScheme = true;
            this.m_btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnSure.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSure.Hint = "";
            this.m_btnSure.Location = new System.Drawing.Point(248, 406);
            this.m_btnSure.Name = "m_btnSure";
            this.m_btnSure.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnSure.Size = new System.Drawing.Size(75, 28);
            this.m_btnSure.TabIndex = 16;
            this.m_btnSure.Text = "确定";
            this.m_btnSure.Click += new System.EventHandler(this.m_btnSure_Click);
            // 
            // frmAppUnitSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 438);
            this.Controls.Add(this.m_btnSure);
            this.Controls.Add(this.m_txtFilter);
            this.Controls.Add(this.m_cboCheckCategory);
            this.Controls.Add(this.m_btnDelte);
            this.Controls.Add(this.m_blnADD);
            this.Controls.Add(this.m_dgAppUnit);
            this.Controls.Add(this.m_dgDeviceAppUnit);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAppUnitSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申请单元确认";
            this.Load += new System.EventHandler(this.frmAppUnitSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgDeviceAppUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppUnit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dgDeviceAppUnit;
        internal PinkieControls.ButtonXP m_blnADD;
        internal PinkieControls.ButtonXP m_btnDelte;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDeviceAppUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDeviceAppUnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSampleTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colReportGroupID;
        private System.Windows.Forms.TextBox m_txtFilter;
        internal PinkieControls.ButtonXP m_btnSure;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colAppUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colAppUnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colAppSampleTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colAppReportGroupID;
        internal System.Windows.Forms.DataGridView m_dgAppUnit;
        internal System.Windows.Forms.ComboBox m_cboCheckCategory;
    }
}
