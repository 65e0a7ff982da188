namespace jalmeDor.Lis.Rpt.Gui
{
    partial class frmLISReport_CustomGroup
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLISReport_CustomGroup));
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnExit = new PinkieControls.ButtonXP();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.m_cboReportType = new System.Windows.Forms.ComboBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.m_btnPrint = new PinkieControls.ButtonXP();
            this.m_btnExport = new PinkieControls.ButtonXP();
            this.m_btnQuery = new PinkieControls.ButtonXP();
            this.m_sfResult = new System.Windows.Forms.SaveFileDialog();
            this.m_bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.m_dtpOverDataFrom = new System.Windows.Forms.DateTimePicker();
            this.m_cboStaticCatory = new System.Windows.Forms.ComboBox();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.m_dtpOverDateTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_pnlCondition = new System.Windows.Forms.Panel();
            this.m_lblCondition = new System.Windows.Forms.Label();
            this.pnlReportType.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.m_pnlCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表类型:";
            // 
            // m_btnExit
            // 
            this.m_btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnExit.DefaultScheme = true;
            this.m_btnExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnExit.Hint = "";
            this.m_btnExit.Location = new System.Drawing.Point(94, 46);
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnExit.Size = new System.Drawing.Size(62, 28);
            this.m_btnExit.TabIndex = 2;
            this.m_btnExit.Text = "退出";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // pnlReportType
            // 
            this.pnlReportType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlReportType.Controls.Add(this.m_cboReportType);
            this.pnlReportType.Controls.Add(this.label1);
            this.pnlReportType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlReportType.Location = new System.Drawing.Point(0, 0);
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new System.Drawing.Size(320, 79);
            this.pnlReportType.TabIndex = 0;
            // 
            // m_cboReportType
            // 
            this.m_cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReportType.FormattingEnabled = true;
            this.m_cboReportType.Location = new System.Drawing.Point(11, 42);
            this.m_cboReportType.Name = "m_cboReportType";
            this.m_cboReportType.Size = new System.Drawing.Size(296, 22);
            this.m_cboReportType.TabIndex = 0;
            this.m_cboReportType.SelectedIndexChanged += new System.EventHandler(this.m_cboReportType_SelectedIndexChanged);
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.m_btnExit);
            this.pnlButton.Controls.Add(this.m_btnPrint);
            this.pnlButton.Controls.Add(this.m_btnExport);
            this.pnlButton.Controls.Add(this.m_btnQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(749, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(201, 79);
            this.pnlButton.TabIndex = 2;
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnPrint.DefaultScheme = true;
            this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnPrint.Hint = "";
            this.m_btnPrint.Location = new System.Drawing.Point(94, 10);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnPrint.Size = new System.Drawing.Size(62, 28);
            this.m_btnPrint.TabIndex = 1;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnExport
            // 
            this.m_btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnExport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnExport.DefaultScheme = true;
            this.m_btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnExport.Hint = "";
            this.m_btnExport.Location = new System.Drawing.Point(7, 46);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnExport.Size = new System.Drawing.Size(62, 28);
            this.m_btnExport.TabIndex = 0;
            this.m_btnExport.Text = "导出";
            this.m_btnExport.Visible = false;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnQuery.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnQuery.DefaultScheme = true;
            this.m_btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnQuery.Hint = "";
            this.m_btnQuery.Location = new System.Drawing.Point(7, 10);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnQuery.Size = new System.Drawing.Size(62, 28);
            this.m_btnQuery.TabIndex = 0;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_bgwQuery
            // 
            this.m_bgwQuery.WorkerSupportsCancellation = true;
            this.m_bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new System.Drawing.Point(97, 39);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // m_cboStaticCatory
            // 
            this.m_cboStaticCatory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStaticCatory.Location = new System.Drawing.Point(97, 10);
            this.m_cboStaticCatory.Name = "m_cboStaticCatory";
            this.m_cboStaticCatory.Size = new System.Drawing.Size(228, 22);
            this.m_cboStaticCatory.TabIndex = 0;
            // 
            // m_dwControl
            // 
            this.m_dwControl.DataWindowObject = "";
            this.m_dwControl.LibraryList = "";
            this.m_dwControl.Location = new System.Drawing.Point(9, 126);
            this.m_dwControl.Name = "m_dwControl";
            this.m_dwControl.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwControl.Size = new System.Drawing.Size(293, 183);
            this.m_dwControl.TabIndex = 0;
            this.m_dwControl.Text = "dataWindowControl1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计类别:";
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 83);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(954, 435);
            this.pnlFill.TabIndex = 5;
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new System.Drawing.Point(229, 39);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.m_pnlCondition);
            this.pnlTop.Controls.Add(this.pnlReportType);
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(954, 83);
            this.pnlTop.TabIndex = 4;
            // 
            // m_pnlCondition
            // 
            this.m_pnlCondition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlCondition.Controls.Add(this.m_cboStaticCatory);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlCondition.Controls.Add(this.label2);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlCondition.Controls.Add(this.label5);
            this.m_pnlCondition.Controls.Add(this.m_lblCondition);
            this.m_pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCondition.Location = new System.Drawing.Point(320, 0);
            this.m_pnlCondition.Name = "m_pnlCondition";
            this.m_pnlCondition.Size = new System.Drawing.Size(429, 79);
            this.m_pnlCondition.TabIndex = 1;
            this.m_pnlCondition.Visible = false;
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new System.Drawing.Point(23, 44);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new System.Drawing.Size(70, 14);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "统计日期:";
            this.m_lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmLISReport_CustomGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 518);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLISReport_CustomGroup";
            this.Text = "检验相关报表（专业组统计）";
            this.Load += new System.EventHandler(this.frmLISReport_CustomGroup_Load);
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.m_pnlCondition.ResumeLayout(false);
            this.m_pnlCondition.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private PinkieControls.ButtonXP m_btnExit;
        private System.Windows.Forms.Panel pnlReportType;
        private System.Windows.Forms.ComboBox m_cboReportType;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_btnPrint;
        private PinkieControls.ButtonXP m_btnExport;
        private PinkieControls.ButtonXP m_btnQuery;
        private System.Windows.Forms.SaveFileDialog m_sfResult;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDataFrom;
        internal System.Windows.Forms.ComboBox m_cboStaticCatory;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlFill;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDateTo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel m_pnlCondition;
        private System.Windows.Forms.Label m_lblCondition;
    }
}
