namespace jalmeDor.CommunityModule
{
    partial class frmChildInfo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChildInfo));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.gbpTop = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_dtpCSEndDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpCSStartDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_chkCSDate = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.gpbQueryResult = new System.Windows.Forms.GroupBox();
            this.m_dgvQuery = new System.Windows.Forms.DataGridView();
            this.inhabitantcode_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birth_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMothername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeaddress_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactpersonphone_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextcheckedate_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.gbpTop.SuspendLayout();
            this.gpbQueryResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQuery)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsQuery,
            this.toolStripSeparator1,
            this.tlsExport,
            this.toolStripSeparator2,
            this.tlsClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(929, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsQuery
            // 
            this.tlsQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsQuery.Image = ((System.Drawing.Image)(resources.GetObject("tlsQuery.Image")));
            this.tlsQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsQuery.Name = "tlsQuery";
            this.tlsQuery.Size = new System.Drawing.Size(67, 22);
            this.tlsQuery.Text = "查询(F5)";
            this.tlsQuery.Click += new System.EventHandler(this.tlsQuery_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tlsExport
            // 
            this.tlsExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsExport.Image = ((System.Drawing.Image)(resources.GetObject("tlsExport.Image")));
            this.tlsExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsExport.Name = "tlsExport";
            this.tlsExport.Size = new System.Drawing.Size(67, 22);
            this.tlsExport.Text = "导出(F3)";
            this.tlsExport.Click += new System.EventHandler(this.tlsExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tlsClose
            // 
            this.tlsClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlsClose.Image = ((System.Drawing.Image)(resources.GetObject("tlsClose.Image")));
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(74, 22);
            this.tlsClose.Text = "关闭(Esc)";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // gbpTop
            // 
            this.gbpTop.Controls.Add(this.label2);
            this.gbpTop.Controls.Add(this.m_txtName);
            this.gbpTop.Controls.Add(this.m_dtpCSEndDate);
            this.gbpTop.Controls.Add(this.m_dtpCSStartDate);
            this.gbpTop.Controls.Add(this.m_chkCSDate);
            this.gbpTop.Controls.Add(this.m_chkName);
            this.gbpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbpTop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbpTop.Location = new System.Drawing.Point(0, 25);
            this.gbpTop.Name = "gbpTop";
            this.gbpTop.Size = new System.Drawing.Size(929, 55);
            this.gbpTop.TabIndex = 15;
            this.gbpTop.TabStop = false;
            this.gbpTop.Text = "查询条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(228, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "～";
            // 
            // m_txtName
            // 
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(493, 20);
            this.m_txtName.MaxLength = 10;
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(154, 23);
            this.m_txtName.TabIndex = 5;
            // 
            // m_dtpCSEndDate
            // 
            this.m_dtpCSEndDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCSEndDate.Enabled = false;
            this.m_dtpCSEndDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCSEndDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCSEndDate.Location = new System.Drawing.Point(252, 20);
            this.m_dtpCSEndDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCSEndDate.Mask = "0000年90月90日";
            this.m_dtpCSEndDate.Name = "m_dtpCSEndDate";
            this.m_dtpCSEndDate.Size = new System.Drawing.Size(122, 23);
            this.m_dtpCSEndDate.TabIndex = 3;
            this.m_dtpCSEndDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCSStartDate
            // 
            this.m_dtpCSStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCSStartDate.Enabled = false;
            this.m_dtpCSStartDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCSStartDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCSStartDate.Location = new System.Drawing.Point(105, 20);
            this.m_dtpCSStartDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCSStartDate.Mask = "0000年90月90日";
            this.m_dtpCSStartDate.Name = "m_dtpCSStartDate";
            this.m_dtpCSStartDate.Size = new System.Drawing.Size(122, 23);
            this.m_dtpCSStartDate.TabIndex = 1;
            this.m_dtpCSStartDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_chkCSDate
            // 
            this.m_chkCSDate.AutoSize = true;
            this.m_chkCSDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkCSDate.Location = new System.Drawing.Point(7, 22);
            this.m_chkCSDate.Name = "m_chkCSDate";
            this.m_chkCSDate.Size = new System.Drawing.Size(101, 18);
            this.m_chkCSDate.TabIndex = 0;
            this.m_chkCSDate.Text = "按出生日期:";
            this.m_chkCSDate.UseVisualStyleBackColor = true;
            this.m_chkCSDate.CheckedChanged += new System.EventHandler(this.m_chkCSDate_CheckedChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AutoSize = true;
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkName.Location = new System.Drawing.Point(417, 22);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(73, 18);
            this.m_chkName.TabIndex = 4;
            this.m_chkName.Text = "按姓名:";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_chkName_CheckedChanged);
            // 
            // gpbQueryResult
            // 
            this.gpbQueryResult.Controls.Add(this.m_dgvQuery);
            this.gpbQueryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbQueryResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbQueryResult.Location = new System.Drawing.Point(0, 80);
            this.gpbQueryResult.Name = "gpbQueryResult";
            this.gpbQueryResult.Size = new System.Drawing.Size(929, 488);
            this.gpbQueryResult.TabIndex = 17;
            this.gpbQueryResult.TabStop = false;
            this.gpbQueryResult.Text = "查询结果";
            // 
            // m_dgvQuery
            // 
            this.m_dgvQuery.AllowUserToAddRows = false;
            this.m_dgvQuery.AllowUserToDeleteRows = false;
            this.m_dgvQuery.AllowUserToResizeRows = false;
            this.m_dgvQuery.BackgroundColor = System.Drawing.SystemColors.Info;
            this.m_dgvQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvQuery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.inhabitantcode_chr,
            this.lastname_vchr,
            this.birth_dat,
            this.sex_chr,
            this.colMothername,
            this.homeaddress_vchr,
            this.contactpersonphone_vchr,
            this.colNextcheckedate_dat});
            this.m_dgvQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_dgvQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvQuery.Location = new System.Drawing.Point(3, 19);
            this.m_dgvQuery.MultiSelect = false;
            this.m_dgvQuery.Name = "m_dgvQuery";
            this.m_dgvQuery.ReadOnly = true;
            this.m_dgvQuery.RowHeadersVisible = false;
            this.m_dgvQuery.RowTemplate.Height = 23;
            this.m_dgvQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvQuery.Size = new System.Drawing.Size(923, 466);
            this.m_dgvQuery.TabIndex = 16;
            this.m_dgvQuery.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvQuery_MouseDoubleClick);
            // 
            // inhabitantcode_chr
            // 
            this.inhabitantcode_chr.DataPropertyName = "inhabitantcode_chr";
            this.inhabitantcode_chr.HeaderText = "居民健康档案号";
            this.inhabitantcode_chr.Name = "inhabitantcode_chr";
            this.inhabitantcode_chr.ReadOnly = true;
            this.inhabitantcode_chr.Width = 130;
            // 
            // lastname_vchr
            // 
            this.lastname_vchr.DataPropertyName = "lastname_vchr";
            this.lastname_vchr.HeaderText = "儿童姓名";
            this.lastname_vchr.Name = "lastname_vchr";
            this.lastname_vchr.ReadOnly = true;
            this.lastname_vchr.Width = 70;
            // 
            // birth_dat
            // 
            this.birth_dat.DataPropertyName = "birth_dat";
            this.birth_dat.HeaderText = "出生日期";
            this.birth_dat.Name = "birth_dat";
            this.birth_dat.ReadOnly = true;
            this.birth_dat.Width = 80;
            // 
            // sex_chr
            // 
            this.sex_chr.DataPropertyName = "sex_chr";
            this.sex_chr.HeaderText = "性别";
            this.sex_chr.Name = "sex_chr";
            this.sex_chr.ReadOnly = true;
            this.sex_chr.Width = 45;
            // 
            // colMothername
            // 
            this.colMothername.DataPropertyName = "mothername_vchr";
            this.colMothername.HeaderText = "母亲姓名";
            this.colMothername.Name = "colMothername";
            this.colMothername.ReadOnly = true;
            this.colMothername.Width = 95;
            // 
            // homeaddress_vchr
            // 
            this.homeaddress_vchr.DataPropertyName = "homeaddress_vchr";
            this.homeaddress_vchr.HeaderText = "家庭住址";
            this.homeaddress_vchr.Name = "homeaddress_vchr";
            this.homeaddress_vchr.ReadOnly = true;
            this.homeaddress_vchr.Width = 270;
            // 
            // contactpersonphone_vchr
            // 
            this.contactpersonphone_vchr.DataPropertyName = "contactpersonphone_vchr";
            this.contactpersonphone_vchr.HeaderText = "联系电话";
            this.contactpersonphone_vchr.Name = "contactpersonphone_vchr";
            this.contactpersonphone_vchr.ReadOnly = true;
            this.contactpersonphone_vchr.Width = 110;
            // 
            // colNextcheckedate_dat
            // 
            this.colNextcheckedate_dat.DataPropertyName = "nextcheckedate_dat";
            this.colNextcheckedate_dat.HeaderText = "下次随访日期";
            this.colNextcheckedate_dat.Name = "colNextcheckedate_dat";
            this.colNextcheckedate_dat.ReadOnly = true;
            this.colNextcheckedate_dat.Width = 105;
            // 
            // frmChildInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(929, 568);
            this.Controls.Add(this.gpbQueryResult);
            this.Controls.Add(this.gbpTop);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChildInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "儿童到期未检提示";
            this.Load += new System.EventHandler(this.frmChildInfo_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbpTop.ResumeLayout(false);
            this.gbpTop.PerformLayout();
            this.gpbQueryResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvQuery)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tlsQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.GroupBox gbpTop;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox m_txtName;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCSEndDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCSStartDate;
        internal System.Windows.Forms.CheckBox m_chkCSDate;
        internal System.Windows.Forms.CheckBox m_chkName;
        internal System.Windows.Forms.GroupBox gpbQueryResult;
        internal System.Windows.Forms.DataGridView m_dgvQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn inhabitantcode_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn birth_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMothername;
        private System.Windows.Forms.DataGridViewTextBoxColumn homeaddress_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactpersonphone_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextcheckedate_dat;
    }
}
