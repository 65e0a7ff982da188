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
    /// 体检情况登记表: 按单位、登记日期 (及登记人) 列出体检人及其总检结论 (pe_dwReport1), 可打印 (clsCtl_RptPersonRecord)。
    /// </summary>
    public class frmRptPersonalRecord : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ctlTextBoxItemSelected tlvEntName;
        private Label lbl_tlvEntName;
        internal ctlTextBoxItemSelected tlvDoctorName;
        private Label lbl_tlvDoctorName;
        internal DateTimePicker dtpTimeFrom;
        internal DateTimePicker dtpTimeTo;
        internal DataWindowControl pe_dwReport1;
        private Panel pnlQuery;
        private Label lblDate;
        private Label lblTo;
        private Button btnQuery;
        private Button btnPrint;
        private Button btnExit;

        public frmRptPersonalRecord()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RptPersonRecord();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_RptPersonRecord Controller
        {
            get { return (clsCtl_RptPersonRecord)this.objController; }
        }

        private void frmRptPersonalRecord_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthGetPersonalRecord();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.pe_dwReport1.Print();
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
            this.tlvDoctorName = new ctlTextBoxItemSelected();
            this.lbl_tlvDoctorName = new Label();
            this.lblDate = new Label();
            this.dtpTimeFrom = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpTimeTo = new DateTimePicker();
            this.btnQuery = new Button();
            this.btnPrint = new Button();
            this.btnExit = new Button();
            this.pe_dwReport1 = new DataWindowControl();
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
            this.lbl_tlvDoctorName.AutoSize = true;
            this.lbl_tlvDoctorName.Location = new Point(260, 16);
            this.lbl_tlvDoctorName.Text = "登记人";
            this.tlvDoctorName.Location = new Point(320, 12);
            this.tlvDoctorName.Name = "tlvDoctorName";
            this.tlvDoctorName.Size = new Size(180, 21);
            this.pnlQuery.Controls.Add(this.lbl_tlvDoctorName);
            this.pnlQuery.Controls.Add(this.tlvDoctorName);
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(10, 48);
            this.lblDate.Text = "体检日期";
            this.dtpTimeFrom.Format = DateTimePickerFormat.Short;
            this.dtpTimeFrom.Location = new Point(70, 44);
            this.dtpTimeFrom.Name = "dtpTimeFrom";
            this.dtpTimeFrom.Size = new Size(120, 21);
            this.dtpTimeFrom.Value = DateTime.Today.AddMonths(-1);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(196, 48);
            this.lblTo.Text = "至";
            this.dtpTimeTo.Format = DateTimePickerFormat.Short;
            this.dtpTimeTo.Location = new Point(220, 44);
            this.dtpTimeTo.Name = "dtpTimeTo";
            this.dtpTimeTo.Size = new Size(120, 21);
            this.btnQuery.Location = new Point(360, 42);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(80, 25);
            this.btnQuery.Text = "查询(&F)";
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
            this.pnlQuery.Controls.AddRange(new Control[] { this.lblDate, this.dtpTimeFrom, this.lblTo, this.dtpTimeTo, this.btnQuery, this.btnPrint, this.btnExit });
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new Size(984, 76);
            // 
            // pe_dwReport1
            // 
            this.pe_dwReport1.Dock = DockStyle.Fill;
            this.pe_dwReport1.Name = "pe_dwReport1";
            // 
            // frmRptPersonalRecord
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.pe_dwReport1);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmRptPersonalRecord";
            this.Text = "体检情况登记表";
            this.Load += new EventHandler(this.frmRptPersonalRecord_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
