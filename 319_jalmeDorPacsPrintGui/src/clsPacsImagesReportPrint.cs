/*
 * Drives printing of one image report through a PrintDocument, a printer dialog and a preview
 * dialog. Each PrintPage hands drawing to clsPacsImagesReportPrintTool, passing the current page,
 * total pages and table index by reference so they carry from page to page. BeginPrint and
 * EndPrint reset those counters, so every print or preview run starts from the first page. The
 * preview dialog gets an extra button that opens the printer dialog and prints from there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Pacs.ValueObject;
using System.Drawing;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Pacs.Print.Gui
{
    public class clsPacsImagesReportPrint : Component
    {
        private PrintDocument m_ctlPrintDoc;
        private PrintDialog m_ctlPrintDialog;
        private PrintPreviewDialog m_ctlPrintPreviewDialog;

        private Button m_btnPrintSet;

        private clsImageReportPrintValue m_objPrintValue;//打印的数据

        /// <summary>
        /// Page state shared by the PrintPage calls of one job; the tool advances these through ref
        /// parameters.
        /// </summary>
        private int m_intCurrentPrintPage = 0;
        private int m_intTotalPrintPages = 1;
        private int m_intTableIndex = 0;
        /// <summary>
        /// Passed unchanged to the tool both when preparing the data and when drawing.
        /// </summary>
        private bool m_blnIsSplit = false;

        #region 初始化SetPrintComponent
        /// <summary>
        /// The button is added to the preview dialog's own controls at a fixed position and brought
        /// to the front so it stays visible over the dialog's other controls.
        /// </summary>
        private void InitializeComponent()
        {

            this.m_ctlPrintDoc = new PrintDocument();
            this.m_ctlPrintDialog = new PrintDialog();
            this.m_ctlPrintPreviewDialog = new PrintPreviewDialog();

            this.m_ctlPrintDoc.BeginPrint += new PrintEventHandler(m_mthPrintDoc_BeginPrint);
            this.m_ctlPrintDoc.PrintPage += new PrintPageEventHandler(m_mthPrintDoc_PrintPage);
            this.m_ctlPrintDoc.EndPrint += new PrintEventHandler(m_mthPrintDoc_EndPrint);

            this.m_ctlPrintPreviewDialog.AutoScrollMargin = new Size(0, 0);
            this.m_ctlPrintPreviewDialog.AutoScrollMinSize = new Size(0, 0);
            this.m_ctlPrintPreviewDialog.ClientSize = new Size(400, 300);
            this.m_ctlPrintPreviewDialog.Enabled = true;
            this.m_ctlPrintPreviewDialog.Name = "m_ctlPrintPreviewDialog";
            this.m_ctlPrintPreviewDialog.Visible = false;

            this.m_btnPrintSet = new Button();
            this.m_btnPrintSet.Text = "打印设置";
            this.m_btnPrintSet.Size = new Size(80, 20);
            this.m_btnPrintSet.Location = new Point(280, 1);
            this.m_btnPrintSet.Visible = true;
            this.m_btnPrintSet.Click += new EventHandler(m_mthShowPrintDialog);
            this.m_btnPrintSet.FlatStyle = FlatStyle.Flat;
            this.m_ctlPrintPreviewDialog.Controls.Add(this.m_btnPrintSet);
            this.m_btnPrintSet.BringToFront();
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Maximises the preview form and sets the preview zoom to 100%. The loop expects a
        /// PrintPreviewControl among the dialog's controls.
        /// </summary>
        public clsPacsImagesReportPrint(clsImageReportPrintValue p_objPrintValue, bool p_blnIsSplit)
        {
            InitializeComponent();
            m_objPrintValue = p_objPrintValue;
            m_blnIsSplit = p_blnIsSplit;

            //窗口大小最大化
            PrintPreviewControl objPreviewControl = null;
            Form parent = (Form)this.m_ctlPrintPreviewDialog.Controls.Owner;
            if (parent != null)
            {
                parent.WindowState = FormWindowState.Maximized;
            }
            foreach (Control ctrl in this.m_ctlPrintPreviewDialog.Controls)
            {
                if (ctrl is PrintPreviewControl)
                {
                    objPreviewControl = (PrintPreviewControl)ctrl;
                    break;
                }
            }
            objPreviewControl.Zoom = 1.0;           
        }

        #endregion

        #region 打印生命周期控制函数
  
		//开始打印文档
        private void m_mthPrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                m_intCurrentPrintPage = 0;
                m_intTotalPrintPages = 1;
                m_intTableIndex=0;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
		//打印文档完成
        private void m_mthPrintDoc_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                m_intCurrentPrintPage = 0;
                m_intTotalPrintPages = 1;
                m_intTableIndex = 0;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
		//打印每页进行绘图
        private void m_mthPrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // When the value or its report ID is missing or blank, nothing is drawn and
                // HasMorePages keeps its default false, which ends the job.
                if (m_objPrintValue != null && !string.IsNullOrWhiteSpace(m_objPrintValue.m_strReportID))
                {
                    // A new tool is created and initialised on every page, and the data is passed
                    // by ref, so the tool may replace m_objPrintValue.
                    clsPacsImagesReportPrintTool objPrintTool = new clsPacsImagesReportPrintTool();
                    objPrintTool.m_mthInitPrintData(ref m_objPrintValue, m_blnIsSplit);
                    objPrintTool.m_mthPrintFrame(e, ref m_intCurrentPrintPage, ref m_intTotalPrintPages, ref m_intTableIndex, m_blnIsSplit);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        #endregion

        #region 操作打印按钮功能函数
        //直接打印
        public void m_mthPrintDocument()
        {
            try
            {
                if (m_ctlPrintDoc != null)
                {
                    m_ctlPrintDoc.Print();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }

        }
        //选择打印机打印
        private void m_mthShowPrintDialog(object sender,EventArgs e)
        {
            try
            {
                if (m_ctlPrintDialog != null)
                {
                    // Once the user confirms, printing starts at once with the settings chosen in
                    // the dialog, which are applied to the document.
                    m_ctlPrintDialog.Document = this.m_ctlPrintDoc;
                    m_ctlPrintDialog.UseEXDialog = true;
                    if (m_ctlPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        m_mthPrintDocument();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }

        }
        //预览打印
        public void m_mthShowPrevPrintDialog()
        {
            if (m_ctlPrintPreviewDialog != null)
            {
                // The preview renders by running the same BeginPrint, PrintPage and EndPrint
                // handlers that a real print uses.
                m_ctlPrintPreviewDialog.Document = this.m_ctlPrintDoc;
                m_ctlPrintPreviewDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                if (m_ctlPrintPreviewDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_mthPrintDocument();
                }
            }
        }
        #endregion
    }
}
