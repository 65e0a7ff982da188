namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    partial class frmYBReports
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYBReports));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_pnlYBOutPatientOverspend = new System.Windows.Forms.Panel();
            this.m_lblYBDistict = new System.Windows.Forms.Label();
            this.m_lblYBType = new System.Windows.Forms.Label();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cmdYBDistict = new PinkieControls.ButtonXP();
            this.m_cmdYBType = new PinkieControls.ButtonXP();
            this.m_dtpOverDataFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_rdbYBChargeDate = new System.Windows.Forms.RadioButton();
            this.m_rdbOutDate = new System.Windows.Forms.RadioButton();
            this.m_dtpOverDateTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblCondition = new System.Windows.Forms.Label();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRationMny = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSaveRation = new PinkieControls.ButtonXP();
            this.m_cboReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.m_lsvYBDistict = new System.Windows.Forms.ListView();
            this.colYBDistict = new System.Windows.Forms.ColumnHeader();
            this.m_lsvYBType = new System.Windows.Forms.ListView();
            this.colYBType = new System.Windows.Forms.ColumnHeader();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.m_bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.m_sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.m_cboDept = new System.Windows.Forms.CheckBox();
            this.pnlTop.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.m_pnlYBOutPatientOverspend.SuspendLayout();
            this.pnlReportType.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Controls.Add(this.m_pnlYBOutPatientOverspend);
            this.pnlTop.Controls.Add(this.pnlReportType);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1001, 96);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(822, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(179, 96);
            this.pnlButton.TabIndex = 2;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(95, 47);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(76, 37);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(95, 4);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(76, 37);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(10, 47);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(76, 37);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(10, 4);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(76, 37);
            this.m_cmdQuery.TabIndex = 0;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_pnlYBOutPatientOverspend
            // 
            this.m_pnlYBOutPatientOverspend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblYBDistict);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblYBType);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_txtDept);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_cmdYBDistict);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_cmdYBType);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label2);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_rdbYBChargeDate);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_rdbOutDate);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label5);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblCondition);
            this.m_pnlYBOutPatientOverspend.Location = new System.Drawing.Point(284, 3);
            this.m_pnlYBOutPatientOverspend.Name = "m_pnlYBOutPatientOverspend";
            this.m_pnlYBOutPatientOverspend.Size = new System.Drawing.Size(460, 89);
            this.m_pnlYBOutPatientOverspend.TabIndex = 1;
            this.m_pnlYBOutPatientOverspend.Visible = false;
            // 
            // m_lblYBDistict
            // 
            this.m_lblYBDistict.AutoSize = true;
            this.m_lblYBDistict.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblYBDistict.ForeColor = System.Drawing.Color.Red;
            this.m_lblYBDistict.Location = new System.Drawing.Point(429, 54);
            this.m_lblYBDistict.Name = "m_lblYBDistict";
            this.m_lblYBDistict.Size = new System.Drawing.Size(29, 12);
            this.m_lblYBDistict.TabIndex = 9;
            this.m_lblYBDistict.Text = "全部";
            // 
            // m_lblYBType
            // 
            this.m_lblYBType.AutoSize = true;
            this.m_lblYBType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblYBType.ForeColor = System.Drawing.Color.Red;
            this.m_lblYBType.Location = new System.Drawing.Point(429, 16);
            this.m_lblYBType.Name = "m_lblYBType";
            this.m_lblYBType.Size = new System.Drawing.Size(29, 12);
            this.m_lblYBType.TabIndex = 9;
            this.m_lblYBType.Text = "全部";
            // 
            // m_txtDept
            // 
            this.m_txtDept.Location = new System.Drawing.Point(97, 5);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.Size = new System.Drawing.Size(228, 23);
            this.m_txtDept.TabIndex = 0;
            // 
            // m_cmdYBDistict
            // 
            this.m_cmdYBDistict.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdYBDistict.DefaultScheme = true;
            this.m_cmdYBDistict.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdYBDistict.Hint = "";
            this.m_cmdYBDistict.Location = new System.Drawing.Point(353, 44);
            this.m_cmdYBDistict.Name = "m_cmdYBDistict";
            this.m_cmdYBDistict.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdYBDistict.Size = new System.Drawing.Size(75, 33);
            this.m_cmdYBDistict.TabIndex = 0;
            this.m_cmdYBDistict.Text = "医保类型";
            this.m_cmdYBDistict.Click += new System.EventHandler(this.m_cmdYBDistict_Click);
            // 
            // m_cmdYBType
            // 
            this.m_cmdYBType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdYBType.DefaultScheme = true;
            this.m_cmdYBType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdYBType.Hint = "";
            this.m_cmdYBType.Location = new System.Drawing.Point(353, 5);
            this.m_cmdYBType.Name = "m_cmdYBType";
            this.m_cmdYBType.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdYBType.Size = new System.Drawing.Size(75, 33);
            this.m_cmdYBType.TabIndex = 0;
            this.m_cmdYBType.Text = "医保种类";
            this.m_cmdYBType.Click += new System.EventHandler(this.m_cmdYBType_Click);
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new System.Drawing.Point(115, 57);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计科室:";
            // 
            // m_rdbYBChargeDate
            // 
            this.m_rdbYBChargeDate.AutoSize = true;
            this.m_rdbYBChargeDate.Checked = true;
            this.m_rdbYBChargeDate.Location = new System.Drawing.Point(202, 35);
            this.m_rdbYBChargeDate.Name = "m_rdbYBChargeDate";
            this.m_rdbYBChargeDate.Size = new System.Drawing.Size(123, 18);
            this.m_rdbYBChargeDate.TabIndex = 8;
            this.m_rdbYBChargeDate.TabStop = true;
            this.m_rdbYBChargeDate.Text = "按医保结算日期";
            this.m_rdbYBChargeDate.UseVisualStyleBackColor = true;
            // 
            // m_rdbOutDate
            // 
            this.m_rdbOutDate.AutoSize = true;
            this.m_rdbOutDate.Location = new System.Drawing.Point(19, 35);
            this.m_rdbOutDate.Name = "m_rdbOutDate";
            this.m_rdbOutDate.Size = new System.Drawing.Size(116, 18);
            this.m_rdbOutDate.TabIndex = 8;
            this.m_rdbOutDate.Text = "按HIS结算日期";
            this.m_rdbOutDate.UseVisualStyleBackColor = true;
            this.m_rdbOutDate.CheckedChanged += new System.EventHandler(this.m_rdbOutDate_CheckedChanged);
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new System.Drawing.Point(229, 57);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(203, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new System.Drawing.Point(16, 62);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new System.Drawing.Size(98, 14);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "医保结算日期:";
            this.m_lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlReportType
            // 
            this.pnlReportType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReportType.Controls.Add(this.m_cboDept);
            this.pnlReportType.Controls.Add(this.cboType);
            this.pnlReportType.Controls.Add(this.label4);
            this.pnlReportType.Controls.Add(this.txtRationMny);
            this.pnlReportType.Controls.Add(this.label3);
            this.pnlReportType.Controls.Add(this.cmdSaveRation);
            this.pnlReportType.Controls.Add(this.m_cboReportType);
            this.pnlReportType.Controls.Add(this.label1);
            this.pnlReportType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlReportType.Location = new System.Drawing.Point(0, 0);
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new System.Drawing.Size(281, 96);
            this.pnlReportType.TabIndex = 0;
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "全部",
            "超四倍定额",
            "非超四倍定额"});
            this.cboType.Location = new System.Drawing.Point(75, 67);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(129, 22);
            this.cboType.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "统计类型:";
            // 
            // txtRationMny
            // 
            this.txtRationMny.Location = new System.Drawing.Point(75, 40);
            this.txtRationMny.Name = "txtRationMny";
            this.txtRationMny.Size = new System.Drawing.Size(129, 23);
            this.txtRationMny.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "四倍定额:";
            // 
            // cmdSaveRation
            // 
            this.cmdSaveRation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveRation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSaveRation.DefaultScheme = true;
            this.cmdSaveRation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSaveRation.Hint = "";
            this.cmdSaveRation.Location = new System.Drawing.Point(210, 38);
            this.cmdSaveRation.Name = "cmdSaveRation";
            this.cmdSaveRation.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdSaveRation.Size = new System.Drawing.Size(67, 28);
            this.cmdSaveRation.TabIndex = 1;
            this.cmdSaveRation.Text = "保存";
            this.cmdSaveRation.Visible = false;
            this.cmdSaveRation.Click += new System.EventHandler(this.cmdSaveRation_Click);
            // 
            // m_cboReportType
            // 
            this.m_cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReportType.FormattingEnabled = true;
            this.m_cboReportType.Location = new System.Drawing.Point(75, 12);
            this.m_cboReportType.Name = "m_cboReportType";
            this.m_cboReportType.Size = new System.Drawing.Size(201, 22);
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
            // pnlFill
            // 
            this.pnlFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFill.Controls.Add(this.m_lsvYBDistict);
            this.pnlFill.Controls.Add(this.m_lsvYBType);
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 96);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1001, 340);
            this.pnlFill.TabIndex = 1;
            // 
            // m_lsvYBDistict
            // 
            this.m_lsvYBDistict.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_lsvYBDistict.CheckBoxes = true;
            this.m_lsvYBDistict.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYBDistict});
            this.m_lsvYBDistict.Location = new System.Drawing.Point(587, 16);
            this.m_lsvYBDistict.MultiSelect = false;
            this.m_lsvYBDistict.Name = "m_lsvYBDistict";
            this.m_lsvYBDistict.Size = new System.Drawing.Size(215, 157);
            this.m_lsvYBDistict.TabIndex = 3;
            this.m_lsvYBDistict.UseCompatibleStateImageBehavior = false;
            this.m_lsvYBDistict.View = System.Windows.Forms.View.Details;
            this.m_lsvYBDistict.Visible = false;
            this.m_lsvYBDistict.Leave += new System.EventHandler(this.m_lsvYBDistict_Leave);
            // 
            // colYBDistict
            // 
            this.colYBDistict.Text = "医保类型";
            this.colYBDistict.Width = 180;
            // 
            // m_lsvYBType
            // 
            this.m_lsvYBType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_lsvYBType.CheckBoxes = true;
            this.m_lsvYBType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYBType});
            this.m_lsvYBType.Location = new System.Drawing.Point(356, 16);
            this.m_lsvYBType.MultiSelect = false;
            this.m_lsvYBType.Name = "m_lsvYBType";
            this.m_lsvYBType.Size = new System.Drawing.Size(215, 157);
            this.m_lsvYBType.TabIndex = 3;
            this.m_lsvYBType.UseCompatibleStateImageBehavior = false;
            this.m_lsvYBType.View = System.Windows.Forms.View.Details;
            this.m_lsvYBType.Visible = false;
            this.m_lsvYBType.Leave += new System.EventHandler(this.m_lsvYBType_Leave);
            // 
            // colYBType
            // 
            this.colYBType.Text = "医保种类";
            this.colYBType.Width = 180;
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
            this.m_bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_sfdSave
            // 
            this.m_sfdSave.DefaultExt = "xls";
            this.m_sfdSave.Filter = "excel文件|*.xls";
            // 
            // m_cboDept
            // 
            this.m_cboDept.AutoSize = true;
            this.m_cboDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDept.Location = new System.Drawing.Point(211, 70);
            this.m_cboDept.Name = "m_cboDept";
            this.m_cboDept.Size = new System.Drawing.Size(72, 16);
            this.m_cboDept.TabIndex = 7;
            this.m_cboDept.Text = "科室排序";
            this.m_cboDept.UseVisualStyleBackColor = true;
            this.m_cboDept.Visible = false;
            // 
            // frmYBReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1001, 436);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmYBReports";
            this.Text = "医保相关报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmYBReports_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.PerformLayout();
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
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
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDept;
        private System.Windows.Forms.Label label2;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdPrint;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        private System.Windows.Forms.Panel m_pnlYBOutPatientOverspend;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDateTo;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDataFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblCondition;
        private System.Windows.Forms.RadioButton m_rdbYBChargeDate;
        internal System.Windows.Forms.RadioButton m_rdbOutDate;
        private System.Windows.Forms.Label m_lblYBDistict;
        private System.Windows.Forms.Label m_lblYBType;
        private System.Windows.Forms.ColumnHeader colYBType;
        private System.Windows.Forms.ColumnHeader colYBDistict;
        internal PinkieControls.ButtonXP m_cmdYBDistict;
        internal PinkieControls.ButtonXP m_cmdYBType;
        private PinkieControls.ButtonXP m_cmdExport;
        internal System.Windows.Forms.ListView m_lsvYBType;
        internal System.Windows.Forms.ListView m_lsvYBDistict;
        private System.Windows.Forms.SaveFileDialog m_sfdSave;
        private PinkieControls.ButtonXP cmdSaveRation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtRationMny;
        internal System.Windows.Forms.ComboBox cboType;
        internal System.Windows.Forms.CheckBox m_cboDept;
    }
}
