namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    partial class frmYBInPatientReports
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYBInPatientReports));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_pnlYBOutPatientOverspend = new System.Windows.Forms.Panel();
            this.txtYBMny = new System.Windows.Forms.TextBox();
            this.chkYbMny = new System.Windows.Forms.CheckBox();
            this.m_mxtPensend = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label2 = new System.Windows.Forms.Label();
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
            this.m_pnlYBOutPatientOverspend.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.m_pnlYBOutPatientOverspend);
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(916, 73);
            this.pnlTop.TabIndex = 0;
            // 
            // m_pnlYBOutPatientOverspend
            // 
            this.m_pnlYBOutPatientOverspend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.txtYBMny);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.chkYbMny);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_mxtPensend);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label3);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label1);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_txtDept);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label2);
            this.m_pnlYBOutPatientOverspend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlYBOutPatientOverspend.Location = new System.Drawing.Point(0, 0);
            this.m_pnlYBOutPatientOverspend.Name = "m_pnlYBOutPatientOverspend";
            this.m_pnlYBOutPatientOverspend.Size = new System.Drawing.Size(578, 69);
            this.m_pnlYBOutPatientOverspend.TabIndex = 0;
            // 
            // txtYBMny
            // 
            this.txtYBMny.Location = new System.Drawing.Point(100, 39);
            this.txtYBMny.MaxLength = 10;
            this.txtYBMny.Name = "txtYBMny";
            this.txtYBMny.Size = new System.Drawing.Size(100, 23);
            this.txtYBMny.TabIndex = 11;
            this.txtYBMny.TextChanged += new System.EventHandler(this.txtYBMny_TextChanged);
            // 
            // chkYbMny
            // 
            this.chkYbMny.AutoSize = true;
            this.chkYbMny.Location = new System.Drawing.Point(11, 42);
            this.chkYbMny.Name = "chkYbMny";
            this.chkYbMny.Size = new System.Drawing.Size(89, 18);
            this.chkYbMny.TabIndex = 10;
            this.chkYbMny.Text = "医保定额:";
            this.chkYbMny.UseVisualStyleBackColor = true;
            this.chkYbMny.Click += new System.EventHandler(this.chkYbMny_Click);
            // 
            // m_mxtPensend
            // 
            this.m_mxtPensend.Location = new System.Drawing.Point(459, 10);
            this.m_mxtPensend.Mask = "99";
            this.m_mxtPensend.Name = "m_mxtPensend";
            this.m_mxtPensend.PromptChar = ' ';
            this.m_mxtPensend.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_mxtPensend.Size = new System.Drawing.Size(53, 23);
            this.m_mxtPensend.TabIndex = 0;
            this.m_mxtPensend.Text = "80";
            this.m_mxtPensend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mxtPensend_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(514, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(281, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "医保基本费用大于医保定额";
            // 
            // m_txtDept
            // 
            this.m_txtDept.Location = new System.Drawing.Point(99, 10);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.Size = new System.Drawing.Size(172, 23);
            this.m_txtDept.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计科室:";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(578, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(334, 69);
            this.pnlButton.TabIndex = 1;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(262, 18);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(92, 18);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(62, 28);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(177, 18);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(62, 28);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(7, 18);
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
            this.pnlFill.Location = new System.Drawing.Point(0, 73);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(916, 363);
            this.pnlFill.TabIndex = 0;
            // 
            // m_dwControl
            // 
            this.m_dwControl.DataWindowObject = "";
            this.m_dwControl.LibraryList = "";
            this.m_dwControl.Location = new System.Drawing.Point(19, 126);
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
            // 
            // frmYBInPatientReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 436);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmYBInPatientReports";
            this.Text = "在院医保病人定额费用信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmYBReports_Load);
            this.pnlTop.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlFill;
        private PinkieControls.ButtonXP m_cmdQuery;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDept;
        private System.Windows.Forms.Label label2;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdPrint;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        private System.Windows.Forms.Panel m_pnlYBOutPatientOverspend;
        private PinkieControls.ButtonXP m_cmdExport;
        private System.Windows.Forms.SaveFileDialog m_sfdSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox m_mxtPensend;
        internal System.Windows.Forms.CheckBox chkYbMny;
        internal System.Windows.Forms.TextBox txtYBMny;
    }
}
