using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 团体体检报告: 按报告编号 (clsPE_ReportFactory: 00001 年龄分布, 00002 异常检出, 00003 疾病信息, 00004 历史对比,
    /// 其它编号为团体报告, 依次生成以上四份) 选定报告, 选择单位与登记日期后生成 Word 报告。
    /// 菜单以 m_mthShow(报告编号) 打开; 控制器在窗体建好后按编号创建 (clsPE_ReportBase.Set_GUI_Apperance 要读单位框)。
    /// </summary>
    public class frmPE_Report : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ctlTextBoxItemSelected m_txtEnterprise;
        internal DateTimePicker m_dtmRegBegDate;
        internal DateTimePicker m_dtmRegEndDate;
        private Panel pnlQuery;
        private Label lblEnterprise;
        private Label lblRegDate;
        private Label lblTo;
        private Button btnReport;
        private Button btnExit;

        public frmPE_Report()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按报告编号创建报告控制器, 设置窗体标题并显示
        /// </summary>
        public void m_mthShow(string p_strReportType)
        {
            string strFormText;
            clsPE_ReportBase objReport = clsPE_ReportFactory.m_mthSetProperHandle(p_strReportType, out strFormText);
            if (objReport == null)
            {
                MessageBox.Show("未指定体检报告！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Text = strFormText;
            this.objController = objReport;
            this.objController.Set_GUI_Apperance(this);
            this.Show();
        }

        private void frmPE_Report_Load(object sender, EventArgs e)
        {
            if (this.objController != null)
            {
                ((clsPE_ReportBase)this.objController).m_mthInit();
            }
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            if (this.objController == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.m_txtEnterprise.SelectedValue))
            {
                MessageBox.Show(this, "请选择体检单位！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsPE_ReportBase objReport = (clsPE_ReportBase)this.objController;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 重新绑定, 报告与模板路径随所选单位而定
                objReport.Set_GUI_Apperance(this);
                objReport.m_lngGetPatientAgeDistribution();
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
            this.btnReport.Location = new Point(80, 84);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(100, 27);
            this.btnReport.Text = "生成报告(&R)";
            this.btnReport.Click += new EventHandler(this.btnReport_Click);
            this.btnExit.Location = new Point(190, 84);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 27);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.pnlQuery.Controls.AddRange(new Control[] { this.lblEnterprise, this.m_txtEnterprise, this.lblRegDate, this.m_dtmRegBegDate,
                this.lblTo, this.m_dtmRegEndDate, this.btnReport, this.btnExit });
            this.pnlQuery.Dock = DockStyle.Fill;
            this.pnlQuery.Name = "pnlQuery";
            // 
            // frmPE_Report
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmPE_Report";
            this.Text = "参检人员团体报告";
            this.Load += new EventHandler(this.frmPE_Report_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
