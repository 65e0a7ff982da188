using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 体检疾患名单汇总统计: 按单位和体检日期统计体检人数、各疾病患病人数与患病率 (pe_dwReport), 可打印 (clsCtl_Report)。
    /// </summary>
    public class frmRptDiseaseStatistics : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ctlTextBoxItemSelected tlvEntName;
        private Label lbl_tlvEntName;
        internal DateTimePicker dtpBeging;
        internal DateTimePicker dtpEnd;
        internal DataWindowControl pe_dwReport;
        private Panel pnlQuery;
        private Label lblDate;
        private Label lblTo;
        private Button btnQuery;
        private Button btnPrint;
        private Button btnExit;

        public frmRptDiseaseStatistics()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Report();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Report Controller
        {
            get { return (clsCtl_Report)this.objController; }
        }

        private void frmRptDiseaseStatistics_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthDiseaseStatistic();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.pe_dwReport.Print();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.pnlQuery = new Panel();
            this.tlvEntName = new ctlTextBoxItemSelected();
            this.lbl_tlvEntName = new Label();
            this.lblDate = new Label();
            this.dtpBeging = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpEnd = new DateTimePicker();
            this.btnQuery = new Button();
            this.btnPrint = new Button();
            this.btnExit = new Button();
            this.pe_dwReport = new DataWindowControl();
            this.pnlQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery
            // 
            this.lbl_tlvEntName.AutoSize = true;
            this.lbl_tlvEntName.Location = new Point(10, 16);
            this.lbl_tlvEntName.Text = "体检单位";
            this.tlvEntName.Location = new Point(70, 12);
            this.tlvEntName.Name = "tlvEntName";
            this.tlvEntName.Size = new Size(180, 21);
            this.pnlQuery.Controls.Add(this.lbl_tlvEntName);
            this.pnlQuery.Controls.Add(this.tlvEntName);
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(10, 48);
            this.lblDate.Text = "体检日期";
            this.dtpBeging.Format = DateTimePickerFormat.Short;
            this.dtpBeging.Location = new Point(70, 44);
            this.dtpBeging.Name = "dtpBeging";
            this.dtpBeging.Size = new Size(120, 21);
            this.dtpBeging.Value = DateTime.Today.AddMonths(-1);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(196, 48);
            this.lblTo.Text = "至";
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new Point(220, 44);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(120, 21);
            this.btnQuery.Location = new Point(360, 42);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(80, 25);
            this.btnQuery.Text = "统计(&F)";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnPrint.Location = new Point(446, 42);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(80, 25);
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnExit.Location = new Point(532, 42);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(80, 25);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.pnlQuery.Controls.AddRange(new Control[] { this.lblDate, this.dtpBeging, this.lblTo, this.dtpEnd, this.btnQuery, this.btnPrint, this.btnExit });
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new Size(984, 76);
            // 
            // pe_dwReport
            // 
            this.pe_dwReport.Dock = DockStyle.Fill;
            this.pe_dwReport.Name = "pe_dwReport";
            // 
            // frmRptDiseaseStatistics
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.pe_dwReport);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmRptDiseaseStatistics";
            this.Text = "体检疾患名单汇总统计";
            this.Load += new EventHandler(this.frmRptDiseaseStatistics_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
