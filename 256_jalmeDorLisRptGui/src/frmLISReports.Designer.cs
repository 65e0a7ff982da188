namespace jalmeDor.Lis.Rpt.Gui
{
    partial class frmLISReports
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( frmLISReports ));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_pnlCondition = new System.Windows.Forms.Panel();
            this.m_cboHjalriria = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboStaticCatory = new System.Windows.Forms.ComboBox();
            this.m_dtpOverDataFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpOverDateTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblCondition = new System.Windows.Forms.Label();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.m_cboReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.m_bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.m_sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.pnlTop.SuspendLayout();
            this.m_pnlCondition.SuspendLayout();
            this.pnlReportType.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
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
            this.pnlTop.Size = new System.Drawing.Size(916, 83);
            this.pnlTop.TabIndex = 0;
            // 
            // m_pnlCondition
            // 
            this.m_pnlCondition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlCondition.Controls.Add(this.m_cboHjalriria);
            this.m_pnlCondition.Controls.Add(this.label3);
            this.m_pnlCondition.Controls.Add(this.m_cboStaticCatory);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlCondition.Controls.Add(this.label2);
            this.m_pnlCondition.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlCondition.Controls.Add(this.label5);
            this.m_pnlCondition.Controls.Add(this.m_lblCondition);
            this.m_pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlCondition.Location = new System.Drawing.Point(320, 0);
            this.m_pnlCondition.Name = "m_pnlCondition";
            this.m_pnlCondition.Size = new System.Drawing.Size(391, 79);
            this.m_pnlCondition.TabIndex = 1;
            this.m_pnlCondition.Visible = false;
            // 
            // m_cboStaticCatory
            // 
            this.m_cboStaticCatory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStaticCatory.Location = new System.Drawing.Point(97, 27);
            this.m_cboStaticCatory.Name = "m_cboStaticCatory";
            this.m_cboStaticCatory.Size = new System.Drawing.Size(228, 22);
            this.m_cboStaticCatory.TabIndex = 0;
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new System.Drawing.Point(97, 51);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计类别:";
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new System.Drawing.Point(229, 51);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(194, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new System.Drawing.Point(23, 56);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new System.Drawing.Size(70, 14);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "统计日期:";
            this.m_lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表类型:";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(711, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(201, 79);
            this.pnlButton.TabIndex = 2;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(94, 46);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(94, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(62, 28);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(7, 46);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Visible = false;
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(7, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(62, 28);
            this.m_cmdQuery.TabIndex = 0;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 83);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(916, 353);
            this.pnlFill.TabIndex = 1;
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
            // m_bgwQuery
            // 
            this.m_bgwQuery.WorkerSupportsCancellation = true;
            this.m_bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_sfdSave
            // 
            this.m_sfdSave.DefaultExt = "xls";
            this.m_sfdSave.Filter = "excel文件|*.xls";
            this.m_sfdSave.Title = "导出";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "统计医院";
            // 
            // m_cboHjalriria
            // 
            this.m_cboHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboHjalriria.FormattingEnabled = true;
            this.m_cboHjalriria.Location = new System.Drawing.Point(97, 2);
            this.m_cboHjalriria.Name = "m_cboHjalriria";
            this.m_cboHjalriria.Size = new System.Drawing.Size(228, 22);
            this.m_cboHjalriria.TabIndex = 9;
            // 
            // frmLISReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 436);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLISReports";
            this.Text = "检验相关报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmLISReports_Load);
            this.pnlTop.ResumeLayout(false);
            this.m_pnlCondition.ResumeLayout(false);
            this.m_pnlCondition.PerformLayout();
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.ComboBox m_cboReportType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlReportType;
        private PinkieControls.ButtonXP m_cmdQuery;
        private System.Windows.Forms.Label label2;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdPrint;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        private System.Windows.Forms.Panel m_pnlCondition;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDateTo;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDataFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblCondition;
        private PinkieControls.ButtonXP m_cmdExport;
        private System.Windows.Forms.SaveFileDialog m_sfdSave;
        internal System.Windows.Forms.ComboBox m_cboStaticCatory;
        internal System.Windows.Forms.ComboBox m_cboHjalriria;
        private System.Windows.Forms.Label label3;
    }
}
