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
    }
}
