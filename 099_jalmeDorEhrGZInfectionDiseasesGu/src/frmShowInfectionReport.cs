using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 传染病报告卡查看/打印: 预览 clsctl_ShowInfectionReport 画出的报卡, 可打印
    /// </summary>
    public class frmShowInfectionReport : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        private clsctl_ShowInfectionReport m_objController;
        private PrintDocument m_objPrintDoc;
        private PrintPreviewControl m_ppcReport;
        private Panel m_pnlButton;
        private Button m_btnPrint;
        private Button m_btnClose;

        public frmShowInfectionReport(DataTable p_dtbInfReport)
        {
            InitializeComponent();
            this.m_objController = new clsctl_ShowInfectionReport(p_dtbInfReport);
            this.objController = this.m_objController;
            this.m_objController.Set_GUI_ApperanceEx(this);
            this.m_ppcReport.Document = this.m_objPrintDoc;
        }

        private void InitializeComponent()
        {
            this.m_objPrintDoc = new PrintDocument();
            this.m_ppcReport = new PrintPreviewControl();
            this.m_pnlButton = new Panel();
            this.m_btnPrint = new Button();
            this.m_btnClose = new Button();
            this.m_pnlButton.SuspendLayout();
            this.SuspendLayout();
            // m_objPrintDoc
            this.m_objPrintDoc.DocumentName = "传染病报告卡";
            this.m_objPrintDoc.PrintPage += new PrintPageEventHandler(this.m_objPrintDoc_PrintPage);
            // m_ppcReport
            this.m_ppcReport.Dock = DockStyle.Fill;
            this.m_ppcReport.Name = "m_ppcReport";
            this.m_ppcReport.Zoom = 0.8;
            // m_pnlButton
            this.m_pnlButton.Controls.Add(this.m_btnPrint);
            this.m_pnlButton.Controls.Add(this.m_btnClose);
            this.m_pnlButton.Dock = DockStyle.Bottom;
            this.m_pnlButton.Height = 44;
            this.m_pnlButton.Name = "m_pnlButton";
            // m_btnPrint
            this.m_btnPrint.Location = new Point(12, 8);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new Size(90, 28);
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.Click += new EventHandler(this.m_btnPrint_Click);
            // m_btnClose
            this.m_btnClose.Location = new Point(112, 8);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new Size(90, 28);
            this.m_btnClose.Text = "关闭(&C)";
            this.m_btnClose.Click += new EventHandler(this.m_btnClose_Click);
            // frmShowInfectionReport
            this.ClientSize = new Size(900, 700);
            this.Controls.Add(this.m_ppcReport);
            this.Controls.Add(this.m_pnlButton);
            this.Name = "frmShowInfectionReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "传染病报告卡";
            this.m_pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void m_objPrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.m_objController.m_mthPrint(e);
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = this.m_objPrintDoc;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.m_objPrintDoc.Print();
                }
            }
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
