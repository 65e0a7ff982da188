/*
 * Hemodialysis summary report window. CreateController makes the controller and hands it this
 * form. Load resets the date pickers to today and then calls the controller's m_mthInt. The query
 * button hands off to m_mthSelect, while export and print work directly on the DataWindow control
 * that holds the report.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Rpt.Gui;
    using PinkieControls;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmHemodialysisReport : frmMDI_Child_Base
    {
        private ButtonXP buttonXP1;
        private IContainer components = null;
        internal ComboBox m_cboDateType;
        internal ComboBox m_cboType;
        internal ButtonXP m_cmdExe;
        internal ButtonXP m_cmdPrint;
        private ButtonXP m_cmdSelect;
        internal DateTimePicker m_dtpBeginDate;
        internal DateTimePicker m_dtpEndDate;
        internal DateTimePicker m_dtpYear;
        internal DataWindowControl m_dtwReport;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel pnlMid;
        private Panel pnlTop;

        public frmHemodialysisReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set_GUI_Apperance receives this form. The casts in Load and in the query handler assume
        /// objController still holds the clsCtl_HemodialysisReport made here; any other type makes
        /// them throw InvalidCastException.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_HemodialysisReport();
            this.objController.Set_GUI_Apperance(this);
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three pickers are set before m_mthInt runs, so by then they show today's date
        /// instead of the value fixed in InitializeComponent.
        /// </summary>
        private void frmHemodialysisReport_Load(object sender, EventArgs e)
        {
            this.m_dtpBeginDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_dtpYear.Text = DateTime.Now.ToString("yyyy年");
            ((clsCtl_HemodialysisReport)this.objController).m_mthInt();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.m_cmdExe = new ButtonXP();
            this.m_cmdPrint = new ButtonXP();
            this.buttonXP1 = new ButtonXP();
            this.m_cmdSelect = new ButtonXP();
            this.m_cboType = new ComboBox();
            this.label5 = new Label();
            this.m_dtpYear = new DateTimePicker();
            this.label4 = new Label();
            this.m_dtpEndDate = new DateTimePicker();
            this.label3 = new Label();
            this.m_dtpBeginDate = new DateTimePicker();
            this.label2 = new Label();
            this.m_cboDateType = new ComboBox();
            this.label1 = new Label();
            this.pnlMid = new Panel();
            this.m_dtwReport = new DataWindowControl();
            this.pnlTop.SuspendLayout();
            this.pnlMid.SuspendLayout();
            base.SuspendLayout();
            this.pnlTop.Controls.Add(this.m_cmdExe);
            this.pnlTop.Controls.Add(this.m_cmdPrint);
            this.pnlTop.Controls.Add(this.buttonXP1);
            this.pnlTop.Controls.Add(this.m_cmdSelect);
            this.pnlTop.Controls.Add(this.m_cboType);
            this.pnlTop.Controls.Add(this.label5);
            this.pnlTop.Controls.Add(this.m_dtpYear);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.m_dtpEndDate);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.m_dtpBeginDate);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.m_cboDateType);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(941, 80);
            this.pnlTop.TabIndex = 0;
            this.m_cmdExe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExe.BackColor = System.Drawing.Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.m_cmdExe.DefaultScheme = true;
            this.m_cmdExe.DialogResult = DialogResult.None;
            this.m_cmdExe.Hint = "";
            this.m_cmdExe.Location = new System.Drawing.Point(0x353, 0x2a);
            this.m_cmdExe.Name = "m_cmdExe";
            this.m_cmdExe.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdExe.Size = new System.Drawing.Size(0x4e, 0x22);
            this.m_cmdExe.TabIndex = 12;
            this.m_cmdExe.Text = "导出(&E)";
            this.m_cmdExe.Click += new EventHandler(this.m_cmdExe_Click);
            this.m_cmdPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(0x2f5, 0x29);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(0x4e, 0x22);
            this.m_cmdPrint.TabIndex = 11;
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            this.buttonXP1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.buttonXP1.DefaultScheme = true;
            this.buttonXP1.DialogResult = DialogResult.None;
            this.buttonXP1.Hint = "";
            this.buttonXP1.Location = new System.Drawing.Point(0x353, 6);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.Scheme = ButtonXP.Schemes.Blue;
            this.buttonXP1.Size = new System.Drawing.Size(0x4e, 0x22);
            this.buttonXP1.TabIndex = 10;
            this.buttonXP1.Text = "关闭(&C)";
            this.buttonXP1.Click += new EventHandler(this.buttonXP1_Click);
            this.m_cmdSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdSelect.BackColor = System.Drawing.Color.FromArgb(0, 0xd4, 0xd0, 200
                );
            this.m_cmdSelect.DefaultScheme = true;
            this.m_cmdSelect.DialogResult = DialogResult.None;
            this.m_cmdSelect.Hint = "";
            this.m_cmdSelect.Location = new System.Drawing.Point(0x2f5, 6);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdSelect.Size = new System.Drawing.Size(0x4e, 0x22);
            this.m_cmdSelect.TabIndex = 9;
            this.m_cmdSelect.Text = "查询(&S)";
            this.m_cmdSelect.Click += new EventHandler(this.m_cmdSelect_Click);
            this.m_cboType.FlatStyle = FlatStyle.Popup;
            this.m_cboType.FormattingEnabled = true;
            this.m_cboType.Items.AddRange(new object[] { "1-全部", "2-尿毒症" });
            this.m_cboType.Location = new System.Drawing.Point(0x1ad, 0x2c);
            this.m_cboType.Name = "m_cboType";
            this.m_cboType.Size = new System.Drawing.Size(0x43, 0x15);
            this.m_cboType.TabIndex = 8;
            this.label5.AutoSize = true;
            this.label5.FlatStyle = FlatStyle.Popup;
            this.label5.Location = new System.Drawing.Point(0x164, 0x2f);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "诊断内容:";
            this.m_dtpYear.CustomFormat = "yyyy年";
            this.m_dtpYear.Format = DateTimePickerFormat.Custom;
            this.m_dtpYear.Location = new System.Drawing.Point(0x51, 10);
            this.m_dtpYear.Name = "m_dtpYear";
            this.m_dtpYear.Size = new System.Drawing.Size(0x40, 0x17);
            this.m_dtpYear.TabIndex = 0;
            this.m_dtpYear.Value = new System.DateTime(0x7d9, 9, 4, 0, 0, 0, 0);
            this.label4.AutoSize = true;
            this.label4.FlatStyle = FlatStyle.Popup;
            this.label4.Location = new System.Drawing.Point(3, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "统计年份:";
            this.m_dtpEndDate.Location = new System.Drawing.Point(0xe7, 0x2a);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(0x77, 0x17);
            this.m_dtpEndDate.TabIndex = 3;
            this.m_dtpEndDate.Value = new System.DateTime(0x7d9, 9, 4, 0, 0, 0, 0);
            this.label3.AutoSize = true;
            this.label3.FlatStyle = FlatStyle.Popup;
            this.label3.Location = new System.Drawing.Point(0xcc, 0x2f);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x15, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "至";
            this.m_dtpBeginDate.Location = new System.Drawing.Point(0x51, 0x2a);
            this.m_dtpBeginDate.Name = "m_dtpBeginDate";
            this.m_dtpBeginDate.Size = new System.Drawing.Size(0x77, 0x17);
            this.m_dtpBeginDate.TabIndex = 2;
            this.m_dtpBeginDate.Value = new System.DateTime(0x7d9, 9, 4, 0, 0, 0, 0);
            this.label2.AutoSize = true;
            this.label2.FlatStyle = FlatStyle.Popup;
            this.label2.Location = new System.Drawing.Point(3, 0x2d);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "统计日期:";
            this.m_cboDateType.FlatStyle = FlatStyle.Popup;
            this.m_cboDateType.FormattingEnabled = true;
            this.m_cboDateType.Items.AddRange(new object[] { "1-入院时间段", "2-出院时间段" });
            this.m_cboDateType.Location = new System.Drawing.Point(0xe4, 10);
            this.m_cboDateType.Name = "m_cboDateType";
            this.m_cboDateType.Size = new System.Drawing.Size(0x79, 0x15);
            this.m_cboDateType.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.FlatStyle = FlatStyle.Popup;
            this.label1.Location = new System.Drawing.Point(0x9a, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期类型:";
            this.pnlMid.Controls.Add(this.m_dtwReport);
            this.pnlMid.Dock = DockStyle.Fill;
            this.pnlMid.Location = new System.Drawing.Point(0, 80);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(941, 450);
            this.pnlMid.TabIndex = 1;
            this.m_dtwReport.DataWindowObject = "";
            this.m_dtwReport.Dock = DockStyle.Fill;
            this.m_dtwReport.LibraryList = "";
            this.m_dtwReport.Location = new System.Drawing.Point(0, 0);
            this.m_dtwReport.Name = "m_dtwReport";
            this.m_dtwReport.ScrollBars = DataWindowScrollBars.Both;
            this.m_dtwReport.Size = new System.Drawing.Size(941, 450);
            this.m_dtwReport.TabIndex = 8;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(941, 530);
            base.Controls.Add(this.pnlMid);
            base.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmHemodialysisReport";
            this.Text = "血液透析患者汇总表";
            this.Load += new EventHandler(this.frmHemodialysisReport_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMid.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Exports whatever the DataWindow holds at the moment of the click; nothing here checks
        /// that a query has run first.
        /// </summary>
        private void m_cmdExe_Click(object sender, EventArgs e)
        {
            clsExcelExporter.m_mthExportDataWindow(this.m_dtwReport);
        }

        /// <summary>
        /// Prints straight from the DataWindow without going through the controller.
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            this.m_dtwReport.Print(true);
        }

        private void m_cmdSelect_Click(object sender, EventArgs e)
        {
            ((clsCtl_HemodialysisReport)this.objController).m_mthSelect();
        }
    }
}
