namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    partial class frmChronicReportView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChronicReportView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tlsQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsChroniceInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.contentMenuScript = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.慢病信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtDoctor = new System.Windows.Forms.TextBox();
            this.m_txtIllType = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_chkDoctor = new System.Windows.Forms.CheckBox();
            this.m_chkIllType = new System.Windows.Forms.CheckBox();
            this.m_chkName = new System.Windows.Forms.CheckBox();
            this.m_dwView = new Sybase.DataWindow.DataWindowControl();
            this.m_dgvChronicReport = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBirthDat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReportDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReportUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeqid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCulture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOccupation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip.SuspendLayout();
            this.contentMenuScript.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChronicReport)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsQuery,
            this.toolStripSeparator7,
            this.tlsView,
            this.toolStripSeparator1,
            this.tlsRefresh,
            this.toolStripSeparator6,
            this.tlsPrint,
            this.toolStripSeparator2,
            this.tlsChroniceInfo,
            this.toolStripSeparator3,
            this.tlsClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(770, 27);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tlsQuery
            // 
            this.tlsQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsQuery.Name = "tlsQuery";
            this.tlsQuery.Size = new System.Drawing.Size(67, 24);
            this.tlsQuery.Text = "查询(F1)";
            this.tlsQuery.Click += new System.EventHandler(this.tlsQuery_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsView
            // 
            this.tlsView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsView.Name = "tlsView";
            this.tlsView.Size = new System.Drawing.Size(67, 24);
            this.tlsView.Text = "查看(F2)";
            this.tlsView.Click += new System.EventHandler(this.tlsView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsRefresh
            // 
            this.tlsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsRefresh.Name = "tlsRefresh";
            this.tlsRefresh.Size = new System.Drawing.Size(67, 24);
            this.tlsRefresh.Text = "刷新(F5)";
            this.tlsRefresh.Click += new System.EventHandler(this.tlsRefresh_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsPrint
            // 
            this.tlsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPrint.Name = "tlsPrint";
            this.tlsPrint.Size = new System.Drawing.Size(74, 24);
            this.tlsPrint.Text = "打印(F12)";
            this.tlsPrint.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator2.Visible = false;
            // 
            // tlsChroniceInfo
            // 
            this.tlsChroniceInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsChroniceInfo.Image = ((System.Drawing.Image)(resources.GetObject("tlsChroniceInfo.Image")));
            this.tlsChroniceInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsChroniceInfo.Name = "tlsChroniceInfo";
            this.tlsChroniceInfo.Size = new System.Drawing.Size(67, 24);
            this.tlsChroniceInfo.Text = "慢病信息";
            this.tlsChroniceInfo.Visible = false;
            this.tlsChroniceInfo.Click += new System.EventHandler(this.tlsChroniceInfo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tlsClose
            // 
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(74, 24);
            this.tlsClose.Text = "关闭(Esc)";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // contentMenuScript
            // 
            this.contentMenuScript.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiView,
            this.cmiPrint,
            this.toolStripSeparator4,
            this.慢病信息ToolStripMenuItem,
            this.toolStripSeparator5,
            this.cmiClose});
            this.contentMenuScript.Name = "contentMenuScript";
            this.contentMenuScript.Size = new System.Drawing.Size(119, 104);
            // 
            // cmiView
            // 
            this.cmiView.Name = "cmiView";
            this.cmiView.Size = new System.Drawing.Size(118, 22);
            this.cmiView.Text = "查看";
            this.cmiView.Click += new System.EventHandler(this.tlsView_Click);
            // 
            // cmiPrint
            // 
            this.cmiPrint.Name = "cmiPrint";
            this.cmiPrint.Size = new System.Drawing.Size(118, 22);
            this.cmiPrint.Text = "打印";
            this.cmiPrint.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(115, 6);
            // 
            // 慢病信息ToolStripMenuItem
            // 
            this.慢病信息ToolStripMenuItem.Name = "慢病信息ToolStripMenuItem";
            this.慢病信息ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.慢病信息ToolStripMenuItem.Text = "慢病信息";
            this.慢病信息ToolStripMenuItem.Click += new System.EventHandler(this.tlsChroniceInfo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(115, 6);
            // 
            // cmiClose
            // 
            this.cmiClose.Name = "cmiClose";
            this.cmiClose.Size = new System.Drawing.Size(118, 22);
            this.cmiClose.Text = "关闭";
            this.cmiClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtDoctor);
            this.groupBox1.Controls.Add(this.m_txtIllType);
            this.groupBox1.Controls.Add(this.m_txtName);
            this.groupBox1.Controls.Add(this.m_chkDoctor);
            this.groupBox1.Controls.Add(this.m_chkIllType);
            this.groupBox1.Controls.Add(this.m_chkName);
            this.groupBox1.Controls.Add(this.m_dwView);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(770, 74);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // m_txtDoctor
            // 
            this.m_txtDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDoctor.Enabled = false;
            this.m_txtDoctor.Location = new System.Drawing.Point(601, 30);
            this.m_txtDoctor.Name = "m_txtDoctor";
            this.m_txtDoctor.Size = new System.Drawing.Size(150, 23);
            this.m_txtDoctor.TabIndex = 5;
            this.m_txtDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthKeyDownOnTextBox);
            // 
            // m_txtIllType
            // 
            this.m_txtIllType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIllType.Enabled = false;
            this.m_txtIllType.Location = new System.Drawing.Point(338, 30);
            this.m_txtIllType.Name = "m_txtIllType";
            this.m_txtIllType.Size = new System.Drawing.Size(150, 23);
            this.m_txtIllType.TabIndex = 3;
            this.m_txtIllType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthKeyDownOnTextBox);
            // 
            // m_txtName
            // 
            this.m_txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtName.Enabled = false;
            this.m_txtName.Location = new System.Drawing.Point(103, 30);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(150, 23);
            this.m_txtName.TabIndex = 1;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthKeyDownOnTextBox);
            // 
            // m_chkDoctor
            // 
            this.m_chkDoctor.AutoSize = true;
            this.m_chkDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkDoctor.Location = new System.Drawing.Point(512, 31);
            this.m_chkDoctor.Name = "m_chkDoctor";
            this.m_chkDoctor.Size = new System.Drawing.Size(87, 18);
            this.m_chkDoctor.TabIndex = 4;
            this.m_chkDoctor.Text = "报告医生:";
            this.m_chkDoctor.UseVisualStyleBackColor = true;
            this.m_chkDoctor.CheckedChanged += new System.EventHandler(this.m_mthCheckChanged);
            // 
            // m_chkIllType
            // 
            this.m_chkIllType.AutoSize = true;
            this.m_chkIllType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkIllType.Location = new System.Drawing.Point(277, 31);
            this.m_chkIllType.Name = "m_chkIllType";
            this.m_chkIllType.Size = new System.Drawing.Size(59, 18);
            this.m_chkIllType.TabIndex = 2;
            this.m_chkIllType.Text = "病种:";
            this.m_chkIllType.UseVisualStyleBackColor = true;
            this.m_chkIllType.CheckedChanged += new System.EventHandler(this.m_mthCheckChanged);
            // 
            // m_chkName
            // 
            this.m_chkName.AutoSize = true;
            this.m_chkName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_chkName.Location = new System.Drawing.Point(14, 31);
            this.m_chkName.Name = "m_chkName";
            this.m_chkName.Size = new System.Drawing.Size(87, 18);
            this.m_chkName.TabIndex = 0;
            this.m_chkName.Text = "患者姓名:";
            this.m_chkName.UseVisualStyleBackColor = true;
            this.m_chkName.CheckedChanged += new System.EventHandler(this.m_mthCheckChanged);
            // 
            // m_dwView
            // 
            this.m_dwView.DataWindowObject = "";
            this.m_dwView.LibraryList = "";
            this.m_dwView.Location = new System.Drawing.Point(114, 39);
            this.m_dwView.Name = "m_dwView";
            this.m_dwView.Size = new System.Drawing.Size(17, 10);
            this.m_dwView.TabIndex = 6;
            this.m_dwView.Text = "dataWindowControl1";
            this.m_dwView.Visible = false;
            // 
            // m_dgvChronicReport
            // 
            this.m_dgvChronicReport.AllowUserToAddRows = false;
            this.m_dgvChronicReport.AllowUserToDeleteRows = false;
            this.m_dgvChronicReport.AllowUserToResizeRows = false;
            this.m_dgvChronicReport.BackgroundColor = System.Drawing.SystemColors.Info;
            this.m_dgvChronicReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvChronicReport.ColumnHeadersHeight = 28;
            this.m_dgvChronicReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSex,
            this.colBirthDat,
            this.colIDCard,
            this.colLinkAddress,
            this.colEntity,
            this.colPhone,
            this.colReportDate,
            this.colReportDoc,
            this.colReportUnit,
            this.colSeqid,
            this.colCulture,
            this.colOccupation});
            this.m_dgvChronicReport.ContextMenuStrip = this.contentMenuScript;
            this.m_dgvChronicReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvChronicReport.Location = new System.Drawing.Point(0, 101);
            this.m_dgvChronicReport.MultiSelect = false;
            this.m_dgvChronicReport.Name = "m_dgvChronicReport";
            this.m_dgvChronicReport.ReadOnly = true;
            this.m_dgvChronicReport.RowHeadersVisible = false;
            this.m_dgvChronicReport.RowTemplate.Height = 23;
            this.m_dgvChronicReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvChronicReport.Size = new System.Drawing.Size(770, 350);
            this.m_dgvChronicReport.TabIndex = 2;
            this.m_dgvChronicReport.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvChronicReport_MouseDoubleClick);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "patientname_vchr";
            this.colName.HeaderText = "患者";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sexname";
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 60;
            // 
            // colBirthDat
            // 
            this.colBirthDat.DataPropertyName = "birthdate_dat";
            this.colBirthDat.HeaderText = "出生日期";
            this.colBirthDat.Name = "colBirthDat";
            this.colBirthDat.ReadOnly = true;
            // 
            // colIDCard
            // 
            this.colIDCard.DataPropertyName = "identitycard_chr";
            this.colIDCard.HeaderText = "身份证号";
            this.colIDCard.Name = "colIDCard";
            this.colIDCard.ReadOnly = true;
            // 
            // colLinkAddress
            // 
            this.colLinkAddress.DataPropertyName = "LinkAddress";
            this.colLinkAddress.HeaderText = "联系地址";
            this.colLinkAddress.Name = "colLinkAddress";
            this.colLinkAddress.ReadOnly = true;
            this.colLinkAddress.Width = 200;
            // 
            // colEntity
            // 
            this.colEntity.DataPropertyName = "entityname";
            this.colEntity.HeaderText = "病种";
            this.colEntity.Name = "colEntity";
            this.colEntity.ReadOnly = true;
            // 
            // colPhone
            // 
            this.colPhone.DataPropertyName = "patientlinktel_chr";
            this.colPhone.HeaderText = "联系电话";
            this.colPhone.Name = "colPhone";
            this.colPhone.ReadOnly = true;
            // 
            // colReportDate
            // 
            this.colReportDate.DataPropertyName = "reportdate_dat";
            this.colReportDate.HeaderText = "报告日期";
            this.colReportDate.Name = "colReportDate";
            this.colReportDate.ReadOnly = true;
            this.colReportDate.Width = 120;
            // 
            // colReportDoc
            // 
            this.colReportDoc.DataPropertyName = "reportdocname";
            this.colReportDoc.HeaderText = "报告医生";
            this.colReportDoc.Name = "colReportDoc";
            this.colReportDoc.ReadOnly = true;
            // 
            // colReportUnit
            // 
            this.colReportUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colReportUnit.DataPropertyName = "reportunit_vchr";
            this.colReportUnit.HeaderText = "报告单位";
            this.colReportUnit.Name = "colReportUnit";
            this.colReportUnit.ReadOnly = true;
            this.colReportUnit.Width = 88;
            // 
            // colSeqid
            // 
            this.colSeqid.DataPropertyName = "seqid_int";
            this.colSeqid.HeaderText = "序列号";
            this.colSeqid.Name = "colSeqid";
            this.colSeqid.ReadOnly = true;
            this.colSeqid.Visible = false;
            // 
            // colCulture
            // 
            this.colCulture.DataPropertyName = "culturename";
            this.colCulture.HeaderText = "文化程度";
            this.colCulture.Name = "colCulture";
            this.colCulture.ReadOnly = true;
            this.colCulture.Visible = false;
            // 
            // colOccupation
            // 
            this.colOccupation.DataPropertyName = "carrear";
            this.colOccupation.HeaderText = "职业";
            this.colOccupation.Name = "colOccupation";
            this.colOccupation.ReadOnly = true;
            this.colOccupation.Visible = false;
            // 
            // frmChronicReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(770, 451);
            this.Controls.Add(this.m_dgvChronicReport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmChronicReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "慢性报告卡列表";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChronicReportView_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contentMenuScript.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChronicReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.ToolStripButton tlsView;
        private System.Windows.Forms.ToolStripButton tlsPrint;
        private System.Windows.Forms.ContextMenuStrip contentMenuScript;
        private System.Windows.Forms.ToolStripMenuItem cmiView;
        private System.Windows.Forms.ToolStripMenuItem cmiPrint;
        private System.Windows.Forms.ToolStripMenuItem cmiClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsChroniceInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 慢病信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tlsRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView m_dgvChronicReport;
        internal System.Windows.Forms.TextBox m_txtDoctor;
        internal System.Windows.Forms.TextBox m_txtIllType;
        internal System.Windows.Forms.TextBox m_txtName;
        internal System.Windows.Forms.CheckBox m_chkDoctor;
        internal System.Windows.Forms.CheckBox m_chkIllType;
        internal System.Windows.Forms.CheckBox m_chkName;
        private System.Windows.Forms.ToolStripButton tlsQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal Sybase.DataWindow.DataWindowControl m_dwView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBirthDat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinkAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReportDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReportDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReportUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeqid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCulture;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOccupation;
    }
}
