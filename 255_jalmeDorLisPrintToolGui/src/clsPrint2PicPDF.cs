using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Sybase.DataWindow;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 报告导出为图片型PDF: 打印文档的每一页先画成图片, 再逐页放入PDF (PDFsharp)
    /// </summary>
    public class clsPrint2PicPDF
    {
        /// <summary>
        /// 页面图片的分辨率(每英寸点数)
        /// </summary>
        private const int c_intDpi = 200;

        /// <summary>
        /// 把打印文档导出为图片型PDF
        /// </summary>
        /// <param name="p_printDoc">打印文档(已挂好打印事件)</param>
        /// <param name="p_strFilePath">PDF文件全路径</param>
        public static void m_mthPrint2PicPDFFromPrintDocument(PrintDocument p_printDoc, string p_strFilePath)
        {
            PrintController objOldController = p_printDoc.PrintController;
            PreviewPrintController objPreview = new PreviewPrintController();
            p_printDoc.PrintController = objPreview;
            try
            {
                p_printDoc.Print();
            }
            finally
            {
                p_printDoc.PrintController = objOldController;
            }

            using (PdfDocument docPdf = new PdfDocument())
            {
                foreach (PreviewPageInfo objPage in objPreview.GetPreviewPageInfo())
                {
                    // PhysicalSize 以 1/100 英寸计
                    Size szPage = objPage.PhysicalSize;
                    using (Bitmap bmpPage = new Bitmap(szPage.Width * c_intDpi / 100, szPage.Height * c_intDpi / 100))
                    {
                        bmpPage.SetResolution(c_intDpi, c_intDpi);
                        using (Graphics g = Graphics.FromImage(bmpPage))
                        {
                            g.Clear(Color.White);
                            g.DrawImage(objPage.Image, 0, 0, bmpPage.Width, bmpPage.Height);
                        }
                        m_mthAddPage(docPdf, bmpPage, szPage.Width * 72.0 / 100, szPage.Height * 72.0 / 100);
                    }
                    objPage.Image.Dispose();
                }
                docPdf.Save(p_strFilePath);
            }
        }

        /// <summary>
        /// 把数据窗口报告导出为图片型PDF
        /// 数据窗口的版式引擎不在(见 stubs/Sybase.DataWindow), 页面按行打印数据窗口的各列值
        /// </summary>
        /// <param name="p_dsReport">数据窗口报告</param>
        /// <param name="p_strFilePath">PDF文件全路径</param>
        public static void m_mthPrint2PicPDFFromPrintDocument(DataStore p_dsReport, string p_strFilePath)
        {
            List<string> lstLine = new List<string>();
            foreach (DataWindowRow objRow in p_dsReport.PrimaryData.Rows)
            {
                List<string> lstItem = new List<string>();
                foreach (object objItem in objRow.Items)
                {
                    lstItem.Add(System.Convert.ToString(objItem));
                }
                lstLine.Add(string.Join("  ", lstItem.ToArray()));
            }

            using (PrintDocument docPrint = new PrintDocument())
            using (Font fntLine = new Font("SimSun", 10))
            {
                int intLineIdx = 0;
                docPrint.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float fltY = e.MarginBounds.Top;
                    float fltLineHeight = fntLine.GetHeight(e.Graphics);
                    while (intLineIdx < lstLine.Count && fltY + fltLineHeight <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lstLine[intLineIdx], fntLine, Brushes.Black, e.MarginBounds.Left, fltY);
                        fltY += fltLineHeight;
                        intLineIdx++;
                    }
                    e.HasMorePages = intLineIdx < lstLine.Count;
                };
                m_mthPrint2PicPDFFromPrintDocument(docPrint, p_strFilePath);
            }
        }

        /// <summary>
        /// 加一页PDF(宽高以点计), 整页放入图片
        /// </summary>
        private static void m_mthAddPage(PdfDocument p_docPdf, Bitmap p_bmpPage, double p_dblWidth, double p_dblHeight)
        {
            PdfPage pgPdf = p_docPdf.AddPage();
            pgPdf.Width = XUnit.FromPoint(p_dblWidth);
            pgPdf.Height = XUnit.FromPoint(p_dblHeight);
            using (MemoryStream ms = new MemoryStream())
            {
                p_bmpPage.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                using (XGraphics xGraphics = XGraphics.FromPdfPage(pgPdf))
                using (XImage xImage = XImage.FromStream(ms))
                {
                    xGraphics.DrawImage(xImage, 0, 0, p_dblWidth, p_dblHeight);
                }
            }
        }
    }
}
