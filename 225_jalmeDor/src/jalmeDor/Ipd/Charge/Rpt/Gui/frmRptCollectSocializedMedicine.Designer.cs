namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    partial class frmRptCollectSocializedMedicine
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblAreaShow = new System.Windows.Forms.Label();
            this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdCityList = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.m_dwReport = new Sybase.DataWindow.DataWindowControl();
            this.m_lsvCity = new System.Windows.Forms.ListView();
            this.colArea = new System.Windows.Forms.ColumnHeader();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.pnlTop.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.m_cmdExport);
            this.pnlTop.Controls.Add(this.lblAreaShow);
            this.pnlTop.Controls.Add(this.m_dtpEnd);
            this.pnlTop.Controls.Add(this.m_dtpStart);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.lblState);
            this.pnlTop.Controls.Add(this.m_cmdPrint);
            this.pnlTop.Controls.Add(this.m_cmdCityList);
            this.pnlTop.Controls.Add(this.m_cmdQuery);
            this.pnlTop.Controls.Add(this.m_cmdExit);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(854, 57);
            this.pnlTop.TabIndex = 0;
            // 
            // lblAreaShow
            // 
            this.lblAreaShow.AutoSize = true;
            this.lblAreaShow.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblAreaShow.Location = new System.Drawing.Point(441, 20);
            this.lblAreaShow.Name = "lblAreaShow";
            this.lblAreaShow.Size = new System.Drawing.Size(42, 14);
            this.lblAreaShow.TabIndex = 16;
            this.lblAreaShow.Text = "label";
            // 
            // m_dtpEnd
            // 
            this.m_dtpEnd.Location = new System.Drawing.Point(229, 16);
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new System.Drawing.Size(120, 23);
            this.m_dtpEnd.TabIndex = 15;
            // 
            // m_dtpStart
            // 
            this.m_dtpStart.Location = new System.Drawing.Point(83, 16);
            this.m_dtpStart.Name = "m_dtpStart";
            this.m_dtpStart.Size = new System.Drawing.Size(120, 23);
            this.m_dtpStart.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(206, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 14;
            this.label1.Text = "到";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 20);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(70, 14);
            this.lblState.TabIndex = 14;
            this.lblState.Text = "统计日期:";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(587, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(75, 32);
            this.m_cmdPrint.TabIndex = 13;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdCityList
            // 
            this.m_cmdCityList.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdCityList.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdCityList.DefaultScheme = true;
            this.m_cmdCityList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCityList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCityList.Hint = "";
            this.m_cmdCityList.Location = new System.Drawing.Point(360, 10);
            this.m_cmdCityList.Name = "m_cmdCityList";
            this.m_cmdCityList.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCityList.Size = new System.Drawing.Size(75, 32);
            this.m_cmdCityList.TabIndex = 13;
            this.m_cmdCityList.Text = "行政市";
            this.m_cmdCityList.Visible = false;
            this.m_cmdCityList.Click += new System.EventHandler(this.m_cmdAreaList_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(504, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(75, 32);
            this.m_cmdQuery.TabIndex = 13;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(753, 10);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(75, 32);
            this.m_cmdExit.TabIndex = 13;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContent.Controls.Add(this.m_dwReport);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 57);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(854, 413);
            this.pnlContent.TabIndex = 1;
            // 
            // m_dwReport
            // 
            this.m_dwReport.DataWindowObject = "";
            this.m_dwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwReport.LibraryList = "";
            this.m_dwReport.Location = new System.Drawing.Point(0, 0);
            this.m_dwReport.Name = "m_dwReport";
            this.m_dwReport.Size = new System.Drawing.Size(850, 409);
            this.m_dwReport.TabIndex = 0;
            this.m_dwReport.Text = "dataWindowControl1";
            // 
            // m_lsvCity
            // 
            this.m_lsvCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_lsvCity.CheckBoxes = true;
            this.m_lsvCity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colArea});
            this.m_lsvCity.Location = new System.Drawing.Point(367, 45);
            this.m_lsvCity.MultiSelect = false;
            this.m_lsvCity.Name = "m_lsvCity";
            this.m_lsvCity.Size = new System.Drawing.Size(215, 233);
            this.m_lsvCity.TabIndex = 2;
            this.m_lsvCity.UseCompatibleStateImageBehavior = false;
            this.m_lsvCity.View = System.Windows.Forms.View.Details;
            this.m_lsvCity.Visible = false;
            this.m_lsvCity.Leave += new System.EventHandler(this.m_lsvArea_Leave);
            // 
            // colArea
            // 
            this.colArea.Text = "行政区";
            this.colArea.Width = 150;
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(670, 10);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(75, 32);
            this.m_cmdExport.TabIndex = 17;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // frmRptCollectSocializedMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(854, 470);
            this.Controls.Add(this.m_lsvCity);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmRptCollectSocializedMedicine";
            this.Text = "市公费医疗汇总报表";
            this.Load += new System.EventHandler(this.frmRptAreaSocializedMedicine_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlContent;
        private Sybase.DataWindow.DataWindowControl m_dwReport;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdQuery;
        internal PinkieControls.ButtonXP m_cmdExit;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.DateTimePicker m_dtpEnd;
        private System.Windows.Forms.DateTimePicker m_dtpStart;
        private System.Windows.Forms.Label label1;
        internal PinkieControls.ButtonXP m_cmdCityList;
        private System.Windows.Forms.ListView m_lsvCity;
        private System.Windows.Forms.Label lblAreaShow;
        private System.Windows.Forms.ColumnHeader colArea;
        internal PinkieControls.ButtonXP m_cmdExport;
    }
}
