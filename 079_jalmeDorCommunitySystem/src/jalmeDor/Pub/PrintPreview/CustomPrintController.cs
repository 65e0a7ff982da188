/*
 * Preview print controller that keeps every printed page as a Metafile in m_lstMetafile. The list
 * is emptied when each print job starts.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;

namespace jalmeDor.Pub.PrintPreview
{
    public class CustomPrintController : PreviewPrintController
    {
        public List<Metafile> m_lstMetafile = null;

        public CustomPrintController()
        {
            m_lstMetafile = new List<Metafile>();
        }
        public override bool IsPreview
        {
            get
            {
                return true;
            }
        }
        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            base.OnStartPrint(document, e);
            m_lstMetafile.Clear();
            
        }
        /// <summary>
        /// After the base class records the page, the last preview entry is the page just finished.
        /// Its image is cast to Metafile and added, so the list keeps page order.
        /// </summary>
        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            base.OnEndPage(document, e);

            PreviewPageInfo[] lstItem = GetPreviewPageInfo();
            PreviewPageInfo current = (PreviewPageInfo)lstItem[lstItem.Length - 1];
            Metafile m = (Metafile)current.Image;
            m_lstMetafile.Add(m);
        }




   }
}
