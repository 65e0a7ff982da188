using System.Windows.Forms;

namespace jalmeDor.Pub.PrintPreview
{
    /// <summary>
    /// 打印预览窗口: 预览 Document 指定的打印文档(最大化显示), 可从预览中打印
    /// </summary>
    public class frmPrintPreviewDialog : PrintPreviewDialog
    {
        public frmPrintPreviewDialog()
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 本次打印中已画的页数(文档开始打印时清零)
        /// </summary>
        private int m_intPageIndex = 0;
        private System.Drawing.Printing.PrintDocument m_objCountedDocument;

        /// <summary>
        /// 打印工具画完一页后调用: 返回 false 表示这一页不在所选的页码范围内(清掉它, 由调用者把下一页画进同一事件);
        /// 打印全部页时总是 true. 已过所选的最后一页时停止打印.
        /// </summary>
        public bool m_blnHandlePrint(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.Document != null && !object.ReferenceEquals(m_objCountedDocument, this.Document))
            {
                m_objCountedDocument = this.Document;
                m_objCountedDocument.BeginPrint += delegate { m_intPageIndex = 0; };
            }
            m_intPageIndex++;
            System.Drawing.Printing.PrinterSettings objSettings = e.PageSettings.PrinterSettings;
            if (objSettings == null || objSettings.PrintRange != System.Drawing.Printing.PrintRange.SomePages)
            {
                return true;
            }
            if (m_intPageIndex < objSettings.FromPage && e.HasMorePages)
            {
                e.Graphics.Clear(System.Drawing.Color.White);
                return false;
            }
            if (m_intPageIndex >= objSettings.ToPage)
            {
                e.HasMorePages = false;
            }
            return true;
        }
    }
}
