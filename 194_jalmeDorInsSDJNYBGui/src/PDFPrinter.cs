/*
 * Previews a print document and sends PDF files to a printer. A single PrintDocument is created
 * lazily by m_blnInitPrint and reused by both preview methods and by PrintShow. A printer name
 * chosen through the two-argument preview therefore stays in effect for later calls on the same
 * instance. Preview failures are shown as a warning, while PrintShow returns -1 when setup fails
 * and lets print errors propagate.
 */
using jalmeDor.Pub.Utility;
using System;
using System.Drawing.Printing;

using System.Windows.Forms;
using O2S.Components.PDFRender4NET;
using O2S.Components.PDFRender4NET.Printing;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class PDFPrinter
    {
        /// <summary>
        /// 打印 预览窗体
        /// </summary>
        private PrintPreviewDialog m_printPrev;
        /// <summary>
        /// 打印窗体
        /// </summary>
        private PrintDialog m_printDlg;
        /// <summary>
        /// 打印文档
        /// </summary>
        private PrintDocument m_printDoc;


        public string strPath;//新增全局变量文件路径，用于处理的问题，就是全局赋值即可

        #region IPrint 成员

        /// <summary>
        /// Sets the named printer on the shared document, when one is given, before showing the
        /// preview, and stores the path in strPath.
        /// </summary>
        public void m_mthPrintPreview(string p_strPrintName, string p_strPath)
        {
            try
            {

                m_blnPrintPreView = true;
                if (!m_blnInitPrint())
                {
                    return;
                }
                //添加打印机指定方法增加打印方便
                if (!string.IsNullOrEmpty(p_strPrintName))
                {

                    m_printDoc.PrinterSettings.PrinterName = p_strPrintName;//将指定打印机设置赋给 可打印文档(连续打印前必需指定方法)
                }
                strPath = p_strPath;//给全局文件路径赋值

                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = m_printDoc;
                m_printPrev.PrintPreviewControl.Zoom = 1d;
                ((Form)m_printPrev).WindowState = FormWindowState.Maximized;
                // ShowDialog blocks until the maximized preview window is closed.
                m_printPrev.ShowDialog();
            }
            catch
            {
                UtilHelper.ShowWarn("预览失败！");
            }
        }

        private bool m_blnInitPrint()
        {
            bool m_mthResult = false;
            try
            {
                // The document and its three event handlers are created once; later calls only
                // confirm it exists, so handlers are never attached twice.
                if (m_printDoc == null)
                {
                    m_printDoc = new PrintDocument();
                    m_printDoc.PrintPage += new PrintPageEventHandler(m_printDoc_PrintPage);
                    m_printDoc.BeginPrint += new PrintEventHandler(m_printDoc_BeginPrint);
                    m_printDoc.EndPrint += new PrintEventHandler(m_printDoc_EndPrint);
                }
                m_mthResult = true;
            }
            catch (Exception ex)
            {
                UtilHelper.ShowWarn("初始化打印对象失败！\r\n" + ex.Message);
                m_mthResult = false;
            }
            return m_mthResult;
        }

        /// <summary>
        /// 预览
        /// </summary>
        public void m_mthPrintPreview()
        {
            try
            {

                m_blnPrintPreView = true;

                if (!m_blnInitPrint())
                {
                    return;
                }
                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = m_printDoc;
                m_printPrev.PrintPreviewControl.Zoom = 1d;
                ((Form)m_printPrev).WindowState = FormWindowState.Maximized;
                m_printPrev.ShowDialog();
            }
            catch
            {
                UtilHelper.ShowWarn("预览失败！");
            }
        }

        #endregion

        #region 打印事件
        private void m_printDoc_EndPrint(object sender, PrintEventArgs e)
        {

        }

        private void m_printDoc_BeginPrint(object sender, PrintEventArgs e)
        {

        }

        private void m_printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {

        }

        #endregion

        private bool m_blnPrintPreView = true;
        public int PrintShow(string url)
        {
            int result = 0;
            // The PDF is opened before any print setup, so an unreadable path throws to the caller
            // from here.
            var pdfFile = PDFFile.Open(url);

            PrinterSettings printerSettings = new PrinterSettings();

            if (!m_blnInitPrint())
            {
                return - 1;
            }

            // The printer is taken from the shared document, which is the system default unless a
            // preview call set a name earlier.
            printerSettings.PrinterName = m_printDoc.PrinterSettings.PrinterName;
            printerSettings.PrintToFile = false;

            PaperSize PS = new System.Drawing.Printing.PaperSize("test", 4, 9);
            PS.RawKind = (int)System.Drawing.Printing.PaperKind.A4; //设置纸张类型

            PDFPrintSettings PSS = new PDFPrintSettings(printerSettings);
            PSS.PaperSize = PS;
            PSS.PageScaling = PageScaling.SplitLargeSize;
            PSS.PrinterSettings.Copies = 1;

            try
            {
                // Returns 1 after a successful print. A print failure is rethrown rather than
                // returned as -1, and the PDF is disposed in either case.
                pdfFile.Print(PSS);
                result = 1;
            }
            catch (Exception)
            {
                result = -1;
                throw;
            }
            finally
            {
                pdfFile.Dispose();
            }
            return result;
        }
    }
}
