/*
 * Prints a paginated document on the print queue of a given WPF print dialog, honouring its page
 * range, by first rendering the document into an in-memory XPS package. PrintDocument writes the
 * paginator into a MemoryStream-backed package registered in PackageStore under a pack URI, then
 * reads it back as a fixed document sequence. Each selected FixedPage goes to the queue through
 * one visuals collator. After the pages are sent, the XPS document, the package registration, the
 * package and the stream are closed in turn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.IO.Packaging;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Xps.Packaging;

namespace jalmeDor.EmrEditor.Plug.PrintPreview
{
     public class PrintDialogWithPageRange : PrintDialog
    {
        /// <summary>
        /// The queue, print ticket and page range all come from dlg, not from this instance's own
        /// dialog settings.
        /// </summary>
        public void PrintDocument(PrintDialog dlg, DocumentPaginator doc, string desp, System.Windows.Thickness padding)
        {
            #region 维护打印特性，采用内存xps机制
            // The name includes a new Guid, so each print builds its own URI.
            string tmpname = DateTime.Now.DayOfYear.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + Guid.NewGuid().ToString("N");
            string packageUriString = "pack://temp" + tmpname + ".xps";
            System.IO.MemoryStream packageStream = new System.IO.MemoryStream();
            Package package = Package.Open(packageStream, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            // XpsDocument finds the package through this registration, so removal waits until
            // xpsDoc is closed.
            PackageStore.AddPackage(new Uri(packageUriString), package);
            XpsDocument xpsDoc = new XpsDocument(package, System.IO.Packaging.CompressionOption.SuperFast, packageUriString);
            XpsDocumentWriter xw = System.Windows.Xps.Packaging.XpsDocument.CreateXpsDocumentWriter(xpsDoc);
            xw.Write(doc);

            // Pages are read back from the XPS copy, so each page's Visual is cast to a FixedPage.
            FixedDocumentSequence fds = xpsDoc.GetFixedDocumentSequence();
            bool brtn = false;
            XpsDocumentWriter xwrtr = System.Printing.PrintQueue.CreateXpsDocumentWriter(dlg.PrintQueue);
            // The collator gathers every written page into one batched job, which EndBatchWrite
            // finishes.
            VisualsToXpsDocument vp = (VisualsToXpsDocument)xwrtr.CreateVisualsCollator();
            #endregion

            #region 计算打印页与添加打印任务
            if (dlg.PageRangeSelection == PageRangeSelection.AllPages)
            {
                for (int i = 0; i < doc.PageCount; i++)
                {
                    System.Windows.Documents.FixedPage page = fds.DocumentPaginator.GetPage(i).Visual as System.Windows.Documents.FixedPage;
                    System.Windows.Media.ContainerVisual cv = new System.Windows.Media.ContainerVisual();
                    double rndwidth = page.RenderSize.Width;
                    // A visual can have only one parent, so the page is removed from cv again
                    // after it is written.
                    cv.Children.Add(page);
                    try
                    {
                        vp.Write(cv, dlg.PrintTicket);
                        brtn = true;
                    }
                    catch
                    {
                        // A failed write stops the loop; pages already written stay in the batch.
                        break;
                    }
                    cv.Children.Remove(page);
                }
            }
            else
            {
                // The dialog range is 1-based and inclusive; for pages 2 to 4, i takes 1, 2 and 3.
                for (int i = dlg.PageRange.PageFrom - 1; i < dlg.PageRange.PageTo; i++)
                {
                    System.Windows.Documents.FixedPage page = fds.DocumentPaginator.GetPage(i).Visual as System.Windows.Documents.FixedPage;
                    System.Windows.Media.ContainerVisual cv = new System.Windows.Media.ContainerVisual();
                    double rndwidth = page.RenderSize.Width;
                    cv.Children.Add(page);
                    try
                    {
                        vp.Write(cv, dlg.PrintTicket);
                        brtn = true;
                    }
                    catch
                    {
                        break;
                    }
                    cv.Children.Remove(page);
                }
            }
            // If no page was written, for instance when the first write throws, the batch is not
            // ended.
            if (brtn == true)
                vp.EndBatchWrite();
            #endregion

            xpsDoc.Close();
            PackageStore.RemovePackage(new Uri(packageUriString));
            package.Close();
            packageStream.Close();
            packageStream.Dispose();
        }
    }
}
