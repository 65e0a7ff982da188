// Stand-in for the printing part of the PDFRender4NET library (O2S.Components.PDFRender4NET.Printing),
// which no registry serves: print settings and PDFFile.Print (here an extension method beside the
// stand-in PDFFile). Each page goes to the printer as the image PDFFile.GetPageImage gives (the
// renderer is not rebuilt, so the pages print blank at the page's size).
using System.Drawing;
using System.Drawing.Printing;

namespace O2S.Components.PDFRender4NET.Printing
{
    public enum PageScaling
    {
        None,
        FitToPrinterMargins,
        SplitLargeSize,
        ShrinkToPrintableArea
    }

    public class PDFPrintSettings
    {
        public PDFPrintSettings(PrinterSettings printerSettings)
        {
            PrinterSettings = printerSettings;
        }

        public PrinterSettings PrinterSettings { get; private set; }

        public PaperSize PaperSize { get; set; }

        public PageScaling PageScaling { get; set; }
    }

    public static class PDFFilePrintExtensions
    {
        /// <summary>
        /// Prints every page of the file with the given settings, one page image per printed page.
        /// </summary>
        public static void Print(this PDFFile pdfFile, PDFPrintSettings settings)
        {
            int intPage = 0;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings = settings.PrinterSettings;
                if (settings.PaperSize != null)
                {
                    doc.DefaultPageSettings.PaperSize = settings.PaperSize;
                }
                doc.PrintPage += (s, e) =>
                {
                    if (intPage < pdfFile.PageCount)
                    {
                        using (Bitmap bmp = pdfFile.GetPageImage(intPage, 100))
                        {
                            Rectangle rect = settings.PageScaling == PageScaling.None ? new Rectangle(e.MarginBounds.Location, bmp.Size) : e.MarginBounds;
                            e.Graphics.DrawImage(bmp, rect);
                        }
                    }
                    intPage++;
                    e.HasMorePages = intPage < pdfFile.PageCount;
                };
                doc.Print();
            }
        }
    }
}
