using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 工种疾病统计: 按单位、职业工种和登记日期统计患病情况, 生成 Word 报告 (clsCtl_DiseaseStaSingleWork)。
    /// 报告存为 clsPePublicMethod.m_strReportPath 下的 "单位编码 + 窗体标题.doc", 模板为 clsPePublicMethod.m_strTemplatePath 下的 "窗体标题.doc"。
    /// </summary>
    public class frmPE_DiseaseStaSingleWorkReport : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ctlTextBoxItemSelected m_txtEnterprise;
        internal DateTimePicker m_dtmRegBegDate;
        internal DateTimePicker m_dtmRegEndDate;
        internal ctlTextBoxItemSelected m_lsbZygz;
        private Label lblExtra;
        private Panel pnlQuery;
        private Label lblEnterprise;
        private Label lblRegDate;
        private Label lblTo;
        private Button btnReport;
        private Button btnExit;

        public frmPE_DiseaseStaSingleWorkReport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_DiseaseStaSingleWork();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DiseaseStaSingleWork Controller
        {
            get { return (clsCtl_DiseaseStaSingleWork)this.objController; }
        }

        private void frmPE_DiseaseStaSingleWorkReport_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            string strEntCode = this.m_txtEnterprise.Tag == null ? string.Empty : this.m_txtEnterprise.SelectedValue;
            this.Controller.m_strReportPath = Path.Combine(clsPePublicMethod.m_strReportPath, strEntCode + this.Text + ".doc");
            this.Controller.m_strTemplatePath = Path.Combine(clsPePublicMethod.m_strTemplatePath, this.Text + ".doc");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.Controller.m_lngGetSingleWorkDeaSta();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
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
            this.lblEnterprise = new Label();
            this.m_txtEnterprise = new ctlTextBoxItemSelected();
            this.lblRegDate = new Label();
            this.m_dtmRegBegDate = new DateTimePicker();
            this.lblTo = new Label();
            this.m_dtmRegEndDate = new DateTimePicker();
            this.m_lsbZygz = new ctlTextBoxItemSelected();
            this.lblExtra = new Label();
            this.btnReport = new Button();
            this.btnExit = new Button();
            this.pnlQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery
            // 
            this.lblEnterprise.AutoSize = true;
            this.lblEnterprise.Location = new Point(12, 20);
            this.lblEnterprise.Text = "体检单位";
            this.m_txtEnterprise.Location = new Point(80, 16);
            this.m_txtEnterprise.Name = "m_txtEnterprise";
            this.m_txtEnterprise.Size = new Size(300, 21);
            this.lblRegDate.AutoSize = true;
            this.lblRegDate.Location = new Point(12, 52);
            this.lblRegDate.Text = "登记日期";
            this.m_dtmRegBegDate.Format = DateTimePickerFormat.Short;
            this.m_dtmRegBegDate.Location = new Point(80, 48);
            this.m_dtmRegBegDate.Name = "m_dtmRegBegDate";
            this.m_dtmRegBegDate.Size = new Size(130, 21);
            this.m_dtmRegBegDate.Value = DateTime.Today.AddMonths(-1);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(220, 52);
            this.lblTo.Text = "至";
            this.m_dtmRegEndDate.Format = DateTimePickerFormat.Short;
            this.m_dtmRegEndDate.Location = new Point(250, 48);
            this.m_dtmRegEndDate.Name = "m_dtmRegEndDate";
            this.m_dtmRegEndDate.Size = new Size(130, 21);
            this.lblExtra.AutoSize = true;
            this.lblExtra.Location = new Point(12, 84);
            this.lblExtra.Text = "职业工种";
            this.m_lsbZygz.Location = new Point(80, 80);
            this.m_lsbZygz.Name = "m_lsbZygz";
            this.m_lsbZygz.Size = new Size(300, 21);
            this.pnlQuery.Controls.Add(this.lblExtra);
            this.pnlQuery.Controls.Add(this.m_lsbZygz);
            this.btnReport.Location = new Point(80, 116);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(100, 27);
            this.btnReport.Text = "生成报告(&R)";
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            this.btnExit.Location = new Point(190, 116);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 27);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.pnlQuery.Controls.AddRange(new Control[] { this.lblEnterprise, this.m_txtEnterprise, this.lblRegDate, this.m_dtmRegBegDate,
                this.lblTo, this.m_dtmRegEndDate, this.btnReport, this.btnExit });
            this.pnlQuery.Dock = DockStyle.Fill;
            this.pnlQuery.Name = "pnlQuery";
            // 
            // frmPE_DiseaseStaSingleWorkReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmPE_DiseaseStaSingleWorkReport";
            this.Text = "工种疾病统计";
            this.Load += new EventHandler(this.frmPE_DiseaseStaSingleWorkReport_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
