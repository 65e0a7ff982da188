namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    partial class frmExeTimeSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_cmdReset = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_lstExecuteFreq = new System.Windows.Forms.ListBox();
            this.m_dtgExeTime = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cboStateFilter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_chkShowAll = new System.Windows.Forms.CheckBox();
            this.m_cmdSearch = new System.Windows.Forms.Button();
            this.m_txtUsageFilter = new System.Windows.Forms.TextBox();
            this.cmnState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmnUsageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmnUsageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmnExeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgExeTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdReset
            // 
            this.m_cmdReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdReset.Location = new System.Drawing.Point(15, 407);
            this.m_cmdReset.Name = "m_cmdReset";
            this.m_cmdReset.Size = new System.Drawing.Size(152, 27);
            this.m_cmdReset.TabIndex = 5;
            this.m_cmdReset.Text = "刷新(F5)";
            this.m_cmdReset.UseVisualStyleBackColor = true;
            this.m_cmdReset.Click += new System.EventHandler(this.m_cmdReset_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdCancel.Location = new System.Drawing.Point(14, 475);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(152, 27);
            this.m_cmdCancel.TabIndex = 7;
            this.m_cmdCancel.Text = "取消(Esc)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSave.Location = new System.Drawing.Point(15, 441);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(152, 27);
            this.m_cmdSave.TabIndex = 6;
            this.m_cmdSave.Text = "保存(F2)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_lstExecuteFreq
            // 
            this.m_lstExecuteFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstExecuteFreq.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lstExecuteFreq.FormattingEnabled = true;
            this.m_lstExecuteFreq.ItemHeight = 16;
            this.m_lstExecuteFreq.Location = new System.Drawing.Point(15, 28);
            this.m_lstExecuteFreq.Name = "m_lstExecuteFreq";
            this.m_lstExecuteFreq.Size = new System.Drawing.Size(151, 356);
            this.m_lstExecuteFreq.TabIndex = 0;
            this.m_lstExecuteFreq.SelectedIndexChanged += new System.EventHandler(this.m_lstExecuteFreq_SelectedIndexChanged);
            // 
            // m_dtgExeTime
            // 
            this.m_dtgExeTime.AllowUserToAddRows = false;
            this.m_dtgExeTime.AllowUserToDeleteRows = false;
            this.m_dtgExeTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dtgExeTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtgExeTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmnState,
            this.cmnUsageID,
            this.cmnUsageName,
            this.cmnExeTime});
            this.m_dtgExeTime.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.m_dtgExeTime.Location = new System.Drawing.Point(17, 28);
            this.m_dtgExeTime.MultiSelect = false;
            this.m_dtgExeTime.Name = "m_dtgExeTime";
            this.m_dtgExeTime.RowTemplate.Height = 23;
            this.m_dtgExeTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dtgExeTime.Size = new System.Drawing.Size(529, 406);
            this.m_dtgExeTime.TabIndex = 1;
            this.m_dtgExeTime.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dtgExeTime_CellBeginEdit);
            this.m_dtgExeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dtgExeTime_KeyDown);
            this.m_dtgExeTime.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtgExeTime_CellEndEdit);
            this.m_dtgExeTime.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_dtgExeTime_EditingControlShowing);
            this.m_dtgExeTime.SelectionChanged += new System.EventHandler(this.m_dtgExeTime_SelectionChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cmdCancel);
            this.groupBox1.Controls.Add(this.m_cmdReset);
            this.groupBox1.Controls.Add(this.m_cmdSave);
            this.groupBox1.Controls.Add(this.m_lstExecuteFreq);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 523);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "执行频率";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cboStateFilter);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.m_chkShowAll);
            this.groupBox2.Controls.Add(this.m_cmdSearch);
            this.groupBox2.Controls.Add(this.m_txtUsageFilter);
            this.groupBox2.Controls.Add(this.m_dtgExeTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(183, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 523);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用法执行时间";
            // 
            // m_cboStateFilter
            // 
            this.m_cboStateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cboStateFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStateFilter.FormattingEnabled = true;
            this.m_cboStateFilter.Location = new System.Drawing.Point(98, 445);
            this.m_cboStateFilter.Name = "m_cboStateFilter";
            this.m_cboStateFilter.Size = new System.Drawing.Size(171, 22);
            this.m_cboStateFilter.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 481);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "用法名称：";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 447);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "状\u3000\u3000态：";
            // 
            // m_chkShowAll
            // 
            this.m_chkShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkShowAll.AutoSize = true;
            this.m_chkShowAll.Checked = true;
            this.m_chkShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkShowAll.Location = new System.Drawing.Point(402, 480);
            this.m_chkShowAll.Name = "m_chkShowAll";
            this.m_chkShowAll.Size = new System.Drawing.Size(138, 18);
            this.m_chkShowAll.TabIndex = 8;
            this.m_chkShowAll.Text = "显示全部执行时间";
            this.m_chkShowAll.UseVisualStyleBackColor = true;
            this.m_chkShowAll.CheckedChanged += new System.EventHandler(this.m_chkShowAll_CheckedChanged);
            // 
            // m_cmdSearch
            // 
            this.m_cmdSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmdSearch.Location = new System.Drawing.Point(276, 474);
            this.m_cmdSearch.Name = "m_cmdSearch";
            this.m_cmdSearch.Size = new System.Drawing.Size(85, 29);
            this.m_cmdSearch.TabIndex = 4;
            this.m_cmdSearch.Text = "查找(F3)";
            this.m_cmdSearch.UseVisualStyleBackColor = true;
            this.m_cmdSearch.Click += new System.EventHandler(this.m_cmdSearch_Click);
            // 
            // m_txtUsageFilter
            // 
            this.m_txtUsageFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtUsageFilter.Location = new System.Drawing.Point(98, 478);
            this.m_txtUsageFilter.Name = "m_txtUsageFilter";
            this.m_txtUsageFilter.Size = new System.Drawing.Size(171, 23);
            this.m_txtUsageFilter.TabIndex = 3;
            // 
            // cmnState
            // 
            this.cmnState.DataPropertyName = "state";
            this.cmnState.HeaderText = "状态";
            this.cmnState.Name = "cmnState";
            this.cmnState.ReadOnly = true;
            this.cmnState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cmnState.Width = 60;
            // 
            // cmnUsageID
            // 
            this.cmnUsageID.DataPropertyName = "usageid";
            this.cmnUsageID.HeaderText = "用法ID";
            this.cmnUsageID.Name = "cmnUsageID";
            this.cmnUsageID.ReadOnly = true;
            this.cmnUsageID.Visible = false;
            // 
            // cmnUsageName
            // 
            this.cmnUsageName.DataPropertyName = "usagename";
            this.cmnUsageName.HeaderText = "用法名称";
            this.cmnUsageName.Name = "cmnUsageName";
            this.cmnUsageName.ReadOnly = true;
            this.cmnUsageName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmnUsageName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cmnUsageName.Width = 140;
            // 
            // cmnExeTime
            // 
            this.cmnExeTime.DataPropertyName = "exetime";
            this.cmnExeTime.HeaderText = "执行时间";
            this.cmnExeTime.Name = "cmnExeTime";
            this.cmnExeTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cmnExeTime.Width = 270;
            // 
            // frmExeTimeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(747, 523);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmExeTimeSetting";
            this.Text = "执行时间设置";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExeTimeSetting_KeyDown);
            this.Load += new System.EventHandler(this.frmExeTimeSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgExeTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button m_cmdReset;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.ListBox m_lstExecuteFreq;
        internal System.Windows.Forms.DataGridView m_dtgExeTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox m_txtUsageFilter;
        private System.Windows.Forms.CheckBox m_chkShowAll;
        private System.Windows.Forms.Button m_cmdSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox m_cboStateFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmnState;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmnUsageID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmnUsageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmnExeTime;
    }
}
